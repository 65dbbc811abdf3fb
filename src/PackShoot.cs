/*
 * When a trigger touches an object tagged "Wave1" or "Wave2", a shot is spawned 4.5 units right or
 * left of the object named "CornPack". The shot is sent that way at speed 5, the touching object
 * is destroyed, and both sounds are played.
 */
using UnityEngine;

public class PackShoot : MonoBehaviour
{
    public Collision2D coll;
    public GameObject Shot1;
    public GameObject Shot2;
    public AudioSource packExpa;
    public AudioSource popExplo;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Wave1")
        {
            // GameObject.Find looks up CornPack by name on every hit.
            GameObject Sho1 = Instantiate(Shot1, GameObject.Find("CornPack").transform.position + new Vector3(4.5f, 0, 0), Quaternion.identity);
            // The shot is spawned with identity rotation, so TransformDirection leaves (5,0,0)
            // unchanged and the shot moves straight right.
            Sho1.GetComponent<Rigidbody2D>().velocity = Sho1.transform.TransformDirection(5, 0, 0);

            Destroy(coll.gameObject);
            packExpa.Play();
            popExplo.Play();
        }

        else if (coll.gameObject.tag == "Wave2")
        {
            GameObject Sho2 = Instantiate(Shot2, GameObject.Find("CornPack").transform.position + new Vector3(-4.5f, 0, 0), Quaternion.identity);
            Sho2.GetComponent<Rigidbody2D>().velocity = Sho2.transform.TransformDirection(-5, 0, 0);

            Destroy(coll.gameObject);
            popExplo.Play();
            packExpa.Play();
        }
    }
}
