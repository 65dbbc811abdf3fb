/*
 * Runs player two's button sequence. When a Corn1 or Corn2 object enters this trigger, four random
 * codes from 1 to 4 are stored and the cursor starts at slot 0. Each later press is checked
 * against the code under the cursor (1 Y, 2 B, 3 A, 4 X). Four hits reload the active scene, and a
 * wrong press takes one of Play2life's lives and ends the sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class QuickTimeEventPlayer2 : MonoBehaviour
{
    public int[] Randoms;
    private int rand1, rand2, rand3, rand4;
    public int success;
    public GameObject Bott;
    public Player2Life Play2life;

    public int SpawnSpeed = 300;
    
    /// <summary>
    /// Index of the code expected next, or -1 while no sequence runs and input is ignored.
    /// </summary>
    public int CurrentRandomCursor = -1;

    public string UpButton, RightButton, DownButton, LeftButton;

    public GameManager gamemanager;

	// Start is called before the first frame update

    void Start()
    {
        Randoms = new int[4];
        Bott = GameObject.Find("Bottons");
        
        UpButton = "YButton";

        DownButton = "AButton";

        RightButton = "BButton";
        
        LeftButton = "XButton";
    }

    // Update is called once per frame
    void Update()
    {
	    // anyKeyDown is true for any key or mouse button pressed this frame, so a press that
	    // matches none of the branches below counts as a miss.
	    if( Input.anyKeyDown && CurrentRandomCursor != -1 )
	    {
		    if (Input.GetButtonDown(UpButton) && Randoms[CurrentRandomCursor] == 1)
		    {
			    Debug.Log("Hai Preso il tasto");

			    CurrentRandomCursor++;
			    success++;
			    if (success == 4)
			    {
				    Debug.Log("Sei salvo");
				    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			    }
		    }
            else if (Input.GetButtonDown(RightButton) && Randoms[CurrentRandomCursor] == 2)
		    {
			    Debug.Log("Hai Preso il tasto");

			    CurrentRandomCursor++;
			    success++;
			    if (success == 4)
			    {
				    Debug.Log("Sei salvo");
				    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			    }
		    }
		    else if(Input.GetButtonDown(DownButton) && Randoms[CurrentRandomCursor] == 3)
		    {
			    Debug.Log("Hai Preso il tasto");

			    CurrentRandomCursor++;
			    success++;
			    if (success == 4)
			    {
				    Debug.Log("Sei salvo");
				    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			    }
		    }
		    else if(Input.GetButtonDown(LeftButton) && Randoms[CurrentRandomCursor] == 4)
            {
                Debug.Log("Hai Preso il tasto");

                CurrentRandomCursor++;
                success++;
                if (success == 4)
                {
                    Debug.Log("Sei salvo");
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                }
            }
		    else
		    {
			    Debug.Log("hai perso");
			    Play2life.Life--;
			    CurrentRandomCursor = -1;
		    }
	    }
    }

    private int RandomGenerator()
    {
	    // Integer Random.Range excludes the upper bound, so codes run from 1 to 4.
	    return Random.Range(1, 5);
    }
	void OnTriggerEnter2D( Collider2D other )
    {
	    if (other.tag == "Corn1" || other.tag == "Corn2")
        {
            rand1 = RandomGenerator();
            rand2 = RandomGenerator();
            rand3 = RandomGenerator();
            rand4 = RandomGenerator();

            Debug.Log(rand1 + "/" + rand2 + "/" + rand3 + "/" + rand4);

            Randoms[0] = rand1;
            Randoms[1] = rand2;
            Randoms[2] = rand3;
            Randoms[3] = rand4;

            CurrentRandomCursor = 0;
            success = 0;

            // Destroy only takes effect at the end of the frame, so the object is stopped and made
            // kinematic first, which keeps physics from moving it in the meantime.
            other.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

            other.GetComponent<Rigidbody2D>().isKinematic = true;

			Destroy(other.gameObject);
            // A one-frame force of (0, -SpawnSpeed), by default (0, -300), pushes the object found
            // as Bottons downward.
            Bott.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, -SpawnSpeed), ForceMode2D.Force);
        }
    }
}
