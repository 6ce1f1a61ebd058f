using UnityEngine;

public class MovementPipe : MonoBehaviour
{
    public float moveSpeed;
    private float deadZone;

    // Start is called before the first frame update
    void Start()
    {
        moveSpeed = 15;
        deadZone = -40;
    }

    // Update is called once per frame
    void Update()
    {
        // Past x = -40 the pipe is removed. The move still runs this frame.
        if(transform.position.x < deadZone) 
        {
            Destroy(gameObject);
        }

        transform.position = transform.position + (Vector3.left * moveSpeed) * Time.deltaTime;
    }
}
