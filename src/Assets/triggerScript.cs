using UnityEngine;

public class triggerScript : MonoBehaviour
{
    public Logic logic;
    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("LogicScript").GetComponent<Logic>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A kiwi scores 2 and is consumed. Other triggers score 1 on every entry by a live layer-3
        // object.
        if(gameObject.tag == "Kiwi" && collision.gameObject.layer == 3 && collision.gameObject.tag != "Dead")
        {
            logic.AddScore(2);
            Destroy(gameObject);
        }
        else if(collision.gameObject.layer == 3 && collision.gameObject.tag != "Dead")
        {
            logic.AddScore(1);
        }
        
    }
}
