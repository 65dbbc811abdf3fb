/*
 * Starts a match when a click is released over this collider by loading (3-3), the stage named for
 * three lives each.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnMouseUp()
    {
	    SceneManager.LoadScene("(3-3)");
    }
}
