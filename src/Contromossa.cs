/*
 * Spawns a row of random prompts when a corn clone hits it. The collision destroys the clone and
 * sets allowspawn, and the next Update places cont prompts and clears the flag.
 */
using UnityEngine;

public class Contromossa : MonoBehaviour
{
	public int rand;
	public GameObject Square;
	public GameObject Triangle;
	public GameObject Circle;
	
	public GameObject X;

	public bool allowspawn;

	public int cont = 4;
	
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    { 
	    if (allowspawn)
	    {
		    for (var i = 0; i < cont; i++)
		    {
			    // Integer Random.Range gives 1 to 4: 1 Square, 2 Circle, 3 Triangle, 4 X.
			    rand = Random.Range(1, 5);
			    if (rand == 1)
			    {
				    // x = 1.5 + 1.5 * i, so the default four prompts sit at 1.5, 3, 4.5 and 6 on y
				    // = -7.
				    Instantiate(Square, new Vector3((1.5f + i *1.5f), -7, 0), new Quaternion(0f, 0f, 0f, 0f));
			    }
                else if (rand == 2)
                {                     
                    Instantiate(Circle, new Vector3((1.5f + i *1.5f), -7, 0), new Quaternion(0f, 0f, 0f, 0f));
                }
                else if (rand == 3)
                {
                    Instantiate(Triangle, new Vector3((1.5f + i *1.5f), -7, 0), new Quaternion(0f, 0f, 0f, 0f));
                }
                else if (rand == 4)
                {

                    Instantiate(X, new Vector3((i * 1.5f + 1.5f), -7, 0), new Quaternion(0f, 0f, 0f, 0f));
                }
		    }
		    allowspawn = false;
	    }
    }

	void OnCollisionEnter2D( Collision2D coll )
	{
		// Clones are matched by instance name, which Unity forms from the prefab name plus
		// (Clone).
		if (coll.gameObject.name == "Corn(Clone)" || coll.gameObject.name == "Corn2(Clone)")
		{
			Destroy(coll.gameObject);
            allowspawn = true;
        }
	}
}
