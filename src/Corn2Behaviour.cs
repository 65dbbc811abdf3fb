/*
 * Moves this object's 2D rigidbody from input every frame. While the "PowerD" button is held, the
 * "HorizontalDx" and "VerticalDx" axes set a velocity of 5 in one direction; otherwise the
 * velocity is reset to 5 leftward. An impulse opposite to the vertical input is then added on top.
 */
using UnityEngine;

public class Corn2Behaviour : MonoBehaviour
{
    private Rigidbody2D Corn;
    private float CornSpeed = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        Corn = gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButton("PowerD"))
        {
            if (Input.GetAxisRaw("HorizontalDx") > 0)
            {
                Corn.velocity = new Vector2(5f, 0);
            }

            if (Input.GetAxisRaw("HorizontalDx") < 0)
            {
                Corn.velocity = new Vector2(-5f, 0);
            }

            // The vertical checks come after the horizontal ones, so with both axes pressed the
            // vertical velocity replaces the horizontal one.
            if (Input.GetAxisRaw("VerticalDx") > 0)
            {
                Corn.velocity = new Vector2(0, 5f);
            }

            if (Input.GetAxisRaw("VerticalDx") < 0)
            {
                Corn.velocity = new Vector2(0, -5f);
            }
        }

        else
        {
            Corn.velocity = new Vector2(-5f, 0);
        }


        // Runs whether or not PowerD is held. An up press adds a 0.5 downward impulse each frame,
        // and a down press adds an upward one.
        if (Input.GetAxisRaw("VerticalDx") > 0)
        {            
            Corn.AddForce(new Vector2(0, -CornSpeed), ForceMode2D.Impulse);
        }

        if (Input.GetAxisRaw("VerticalDx") < 0)
        {
            Corn.AddForce(new Vector2(0, CornSpeed), ForceMode2D.Impulse);
        }
    }
}
