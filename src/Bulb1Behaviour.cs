/*
 * Moves bulb one against its stick: Vertical up adds a downward impulse of BulbSpeed each frame,
 * and down adds an upward one. When BarraSupremazia sets allowfire, one Shot spawns 4.5 units
 * right of Player1 moving at 5 along its local x, and the flag clears.
 */
using UnityEngine;

public class Bulb1Behaviour : MonoBehaviour
{
    private Rigidbody2D Bulb;

    public bool allowfire;
    public GameObject Shot;

    public float BulbSpeed = 1f;
	// Start is called before the first frame update
	void Start()
    {
		Bulb = gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
	    if (Input.GetAxisRaw("Vertical") > 0f)
	    {
		    Bulb.AddForce(new Vector2(0, -BulbSpeed), ForceMode2D.Impulse);
	    }
            
	    if (Input.GetAxisRaw("Vertical") < 0f)
	    {
		    Bulb.AddForce(new Vector2(0, BulbSpeed), ForceMode2D.Impulse);
	    }

	    if (allowfire)
	    {
		    var shot = Instantiate(Shot, GameObject.Find("Player1").transform.position + new Vector3(4.5f, 0, 0), new Quaternion(0f, 0f, 0f, 0f));
		    shot.GetComponent<Rigidbody2D>().velocity = shot.transform.TransformDirection(5, 0, 0f);
	    
		    allowfire = false;
	    }
    }
}
