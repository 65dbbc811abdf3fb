using UnityEngine;

public class Player1Life : MonoBehaviour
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
        if (coll.gameObject.name == "Corn2(Clone)")
        {
            Destroy(coll.gameObject);
            Life--;
        }
    }
}
