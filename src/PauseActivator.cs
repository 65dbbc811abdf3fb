/*
 * Toggles pause through GameManager.PauseGame on each Escape press; Update keeps running while
 * time is frozen, so Escape also resumes.
 */
using UnityEngine;

public class PauseActivator : MonoBehaviour
{
    public GameManager gmm;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gmm.PauseGame();
        }
    }
}
