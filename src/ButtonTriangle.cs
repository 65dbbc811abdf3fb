/*
 * Destroys this object on the first frame the W key is held down.
 */
using UnityEngine;

public class ButtonTriangle : MonoBehaviour
{
	
	
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
	    if(Input.GetKey(KeyCode.W))
		    Destroy(gameObject);
    }
}
