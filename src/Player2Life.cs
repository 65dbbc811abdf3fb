using UnityEngine;

public class Player2Life : MonoBehaviour
{
    public int Life = 3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Corn1")
        {
            Destroy(coll.gameObject);
            Life--;
        }
    }
}
