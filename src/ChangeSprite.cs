/*
 * Counts each collision with an object tagged Wave1 or Wave2 in contColl, once per contact start.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour
{
    public Sprite[] sprites;

    public GameObject Lamp;

    private int contColl;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "Wave1" || collision.gameObject.tag == "Wave2")
		{
			contColl ++;
		} 
    }
}
