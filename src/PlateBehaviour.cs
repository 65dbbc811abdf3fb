using UnityEngine;

public class PlateBehaviour : MonoBehaviour
{
    private Rigidbody2D Plate;
    public float PlateSpeed = 0.7f;

    // Start is called before the first frame update
    void Start()
    {
        Plate = gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Plate.transform.Rotate(Vector3.forward, PlateSpeed);
    }
}
