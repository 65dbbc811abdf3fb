/*
 * Picks the stage from both players' lives each frame. The two lives form a scene name such as
 * (2-3), a side at zero lives loads the other side's win scene, and any change of lives loads the
 * matching stage with the bulb-break sound. Buttons call the other methods to restart or change
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using UnityEngine.UI;


public class SceneSelectorManager : MonoBehaviour
{
    public Player1Life player1life;
    public Player2Life player2life;
    public AudioSource Bulbbreak;
    public GameManager gamemanager;
    
    private int Actualscene;
    private int Life1;
    private int Life2;
    private int sceneTarget;
    
    private Scene loadedLevel;
    
    public static SceneSelectorManager Instance;

    // Start is called before the first frame update
    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        
        loadedLevel = SceneManager.GetActiveScene();
    }

    // Update is called once per frame
    void Update()
    {
        Life1 = player1life.Life;
        Life2 = player2life.Life;
        Actualscene = SceneManager.GetActiveScene().buildIndex;
        // GetSceneByName only finds loaded scenes, so this index equals the active one only while
        // the stage for the current lives is already showing; lives 2 and 3, for example, look for
        // (2-3).
        sceneTarget = SceneManager.GetSceneByName("(" + Life1 + "-" + Life2 + ")").buildIndex;

        if (Life1 == 0)
        {
            SceneManager.LoadScene("Win2");
            Bulbbreak.Play();
            Life1 = 1;
            Life2 = 1;
            return;
        }

        if (Life2 == 0)
        {
            SceneManager.LoadScene("Win1");
            Bulbbreak.Play();
            Life1 = 1;
            Life2 = 1;
            return;
        }

        if (sceneTarget != Actualscene)
        {
            SceneManager.LoadScene("(" + Life1 + "-" + Life2 + ")");
            Bulbbreak.Play();
        }
    }

    public void Restart()
    {
        // Uses the scene cached in Start.
        SceneManager.LoadScene(loadedLevel.buildIndex);
    } 
    public void ConnectionToPvP()
    {
        SceneManager.LoadScene("(3-3)");
    }
    public void ConnectToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
    public void ConnectToCredits()
    {
        SceneManager.LoadScene("Credits");
    }
}
