/*
 * Waits for Return to be pressed, then loads MainMenuScene; GetKeyDown fires only on the frame the
 * key goes down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AfterWin : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
            SceneManager.LoadScene("MainMenuScene");
    }
}
