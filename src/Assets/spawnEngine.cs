/*
 * Spawns pipes and occasional kiwis at this object's x position, each at a random height. A timer
 * counts up to spawnRate, then a pipe spawns and the timer resets. With a one-in-three chance, the
 * next cycle is flagged for a kiwi, which spawns once the timer passes half of spawnRate, between
 * two pipes.
 */
using UnityEngine;

public class spawnEngine : MonoBehaviour
{
    public GameObject pipe;
    public GameObject kiwi;
    public float spawnRate;
    private float timer;
    public bool spawningKiwi;
    public float heighOffset;
    public int kiwiOffset;
    public float kiwiSpawningOffset;
    // Start is called before the first frame update
    void Start()
    {
        spawnRate = 2;
        // A spawnRate of 2 puts the kiwi at 1 second into the cycle.
        kiwiSpawningOffset = spawnRate / 2;
        heighOffset = 8;
        kiwiOffset = 17;
        // A pipe appears at once instead of after the first interval.
        SpawnPipe();
        // The first cycle always gets a kiwi.
        spawningKiwi = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so the kiwi stays at the half-way point if spawnRate changes.
        kiwiSpawningOffset = spawnRate / 2;
        if (timer > kiwiSpawningOffset && spawningKiwi)
        {
            SpawnKiwi();
            spawningKiwi = false;
        }
        if(timer < spawnRate)
        {
            timer = timer + Time.deltaTime;
        }
        else
        {
            SpawnPipe();
            timer = 0;
            // The integer overload excludes 4 and returns 1, 2 or 3.
            if (Random.Range(1, 4) == 1)
            {
                spawningKiwi = true;
            }
               
        }
        
    }

    private void SpawnPipe()
    {
        // With the spawner at y=0, the pipe lands between -8 and 8.
        float lowestPoint = transform.position.y - heighOffset;
        float heighestPoint = transform.position.y + heighOffset;
        Instantiate(pipe, new Vector3(transform.position.x, Random.Range(lowestPoint, heighestPoint), 0), transform.rotation);
    }

    private void SpawnKiwi()
    {
        // Kiwis use a wider band of ±17.
        float lowestPoint = transform.position.y - kiwiOffset;
        float heighestPoint = transform.position.y + kiwiOffset;
        Instantiate(kiwi, new Vector3(transform.position.x, Random.Range(lowestPoint, heighestPoint), 0), transform.rotation);
    }
}
