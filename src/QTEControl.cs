using UnityEngine;
using UnityEngine.UI;

public class QTEControl : MonoBehaviour
{

    public Player1Life Player1life;
    public Player2Life Player2life;
    public GameManager gamemanager;
    public Text PauseText;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
