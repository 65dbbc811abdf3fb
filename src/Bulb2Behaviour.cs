/*
 * Works like bulb one on the VerticalDx axis: up pushes down and down pushes up by BulbSpeed each
 * frame. allowfire spawns one Shot 4.5 units left of Player2 moving at -5 along local x, then
 * clears.
 */
using UnityEngine;

public class Bulb2Behaviour : MonoBehaviour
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
		if (Input.GetAxisRaw("VerticalDx") > 0f)
		{
			Bulb.AddForce(new Vector2(0, -BulbSpeed), ForceMode2D.Impulse);
		}
            
		if (Input.GetAxisRaw("VerticalDx") < 0f)
		{
			Bulb.AddForce(new Vector2(0, BulbSpeed), ForceMode2D.Impulse);
		}
		
		if (allowfire)
		{
			var shot = Instantiate(Shot, GameObject.Find("Player2").transform.position + new Vector3(-4.5f, 0, 0), new Quaternion(0f, 0f, 0f, 0f));
			shot.GetComponent<Rigidbody2D>().velocity = shot.transform.TransformDirection(-5, 0, 0f);
	    
			allowfire = false;
		}
	}
}
