/*
 * Moves a player-controlled bird: while it is alive, pressing Space sets its upward velocity, and
 * hitting an object tagged Box calls Logic.GameOver, stops further input and retags the bird Dead.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour
{
    public Rigidbody2D birdRigidBody;
    public float flyStrenght;
    public Logic logic;
    public bool birdIsAlive;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any value set in the Inspector.
        flyStrenght = 12;
        birdIsAlive = true;
        name = "Bob";
        // If no object carries the LogicScript tag, the lookup returns null and GetComponent
        // throws.
        logic = GameObject.FindGameObjectWithTag("LogicScript").GetComponent<Logic>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space) && birdIsAlive)
        {
            // Setting the velocity rather than adding to it gives every jump the same rise,
            // however fast the bird was falling.
            birdRigidBody.velocity = Vector2.up * flyStrenght;
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log(collision.gameObject.tag);
        if (collision.gameObject.tag == "Box")
        {
            logic.GameOver();
            birdIsAlive = false;
            // The Dead tag stops trigger zones from awarding further points.
            gameObject.tag = "Dead";
        }
    }
}
