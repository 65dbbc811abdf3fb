/*
 * Destroys this object on the first frame the A key is held down.
 */
using UnityEngine;

public class ButtonSquare : MonoBehaviour
{
	
    // Start is called before the first frame update
    void Start()
    {
	    
    }

    // Update is called once per frame
    void Update()
    {
	    if(Input.GetKey(KeyCode.A))
		    Destroy(gameObject);
    }
}
