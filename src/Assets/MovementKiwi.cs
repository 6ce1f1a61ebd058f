using UnityEngine;

public class MovementKiwi : MonoBehaviour
{
    public float moveSpeedKiwi;
    private float deadZoneKiwi;
    // Start is called before the first frame update
    void Start()
    {
        moveSpeedKiwi = 15;
        deadZoneKiwi = -40;
    }

    // Update is called once per frame
    void Update()
    {
        // Destroy takes effect after this frame, so the move below still runs once.
        if (transform.position.x < deadZoneKiwi)
        {
            Destroy(gameObject);
        }

        transform.position = transform.position + (Vector3.left * moveSpeedKiwi) * Time.deltaTime;
    }
}
