/*
 * Steers corn one. With PowerS held, the stick sets a speed of 5 in one direction, with vertical
 * overriding horizontal; otherwise the corn moves right at 5. Every frame, vertical input then
 * adds a 0.5 impulse against the stick.
 */
using UnityEngine;

public class Corn1Behaviour : MonoBehaviour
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
	    if (Input.GetButton("PowerS"))
	    {
		    if (Input.GetAxisRaw("Horizontal") > 0f)
		    {
			    Corn.velocity = (new Vector2(5f, 0)); 
		    }
            
		    if (Input.GetAxisRaw("Horizontal") < 0f)
		    {
			    Corn.velocity = (new Vector2(-5f, 0f)); 
            }

            if (Input.GetAxisRaw("Vertical") > 0f)
            {
                Corn.velocity = (new Vector2(0f, 5f)); 
            }

            if (Input.GetAxisRaw("Vertical") < 0f)
            {
                Corn.velocity = (new Vector2(0f, -5f)); 
            }

        }
	    else
	    {
		    Corn.velocity = (new Vector2(5f, 0)); 
	    }
	    
		// With PowerS held and the stick up, for example, velocity becomes (0, 5) and then an
		// impulse of (0, -0.5) is added.
		if (Input.GetAxisRaw("Vertical") > 0f)
		{
			Corn.AddForce(new Vector2(0, -CornSpeed), ForceMode2D.Impulse);
		}
		    
		if (Input.GetAxisRaw("Vertical") < 0f)
		{
			Corn.AddForce(new Vector2(0, CornSpeed), ForceMode2D.Impulse);
		}
    }
}
