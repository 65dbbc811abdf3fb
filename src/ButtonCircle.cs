/*
 * Destroys this object on the first frame the D key is held down.
 */
using UnityEngine;

public class ButtonCircle : MonoBehaviour
{
	
	
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
	    if(Input.GetKey(KeyCode.D))
		    Destroy(gameObject);
    }
}
