/*
 * Runs player one's direction sequence on the arrow axes. A Corn1 or Corn2 object entering the
 * trigger stores four random codes from 1 to 4 and arms the cursor. Codes map to up, right, down
 * and left at full deflection. Each hit advances the cursor, four hits reload the active scene,
 * and a horizontal input that matches nothing takes a life and ends the sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class QuickTimeEventScript : MonoBehaviour
{
	public int[] Randoms;
	private int rand1, rand2, rand3, rand4;
    public int success;
	public GameObject Bott;
	public Player1Life Play1life;

	public int SpawnSpeed = 300;
	
	public int CurrentRandomCursor = -1;

	/// <summary>
	/// Latch set when an input is accepted, so a held direction counts once; it clears only when
	/// both axes return to 0.
	/// </summary>
	private bool Read;

	public string UpButton, RightButton, DownButton, LeftButton;

	public GameManager gamemanager;
	
	public Text PauseText;

	
	// Start is called before the first frame update
    
    void Start()
    {
	    Randoms = new int[4];
	    Bott = GameObject.Find("Bottons");
    }

    
    
    // Update is called once per frame
    void Update()
    {
	    if (CurrentRandomCursor != -1)
	    {
		    if (!Read)
		    {
			    if (Input.GetAxisRaw("VerticalArrow") == 1 && Randoms[CurrentRandomCursor] == 1)
			    {
				    Read = true;
				    Debug.Log("Success1");
				    success++;
				    if (success == 4)
				    {
					    Debug.Log("Sei salvo");
					    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
				    }
				    CurrentRandomCursor++;
			    }

                else if (Input.GetAxisRaw("HorizontalArrow") == 1 && Randoms[CurrentRandomCursor] == 2)
                {
                    Read = true;
                    Debug.Log("Success2");
                    success++;
                    if (success == 4)
                    {
	                    Debug.Log("Sei salvo");
	                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                    }
                    CurrentRandomCursor++;
                }
                else if (Input.GetAxisRaw("VerticalArrow") == -1 && Randoms[CurrentRandomCursor] == 3)
			    {
				    Read = true;
				    Debug.Log("Success3");
				    success++;
				    if (success == 4)
				    {
					    Debug.Log("Sei salvo");
					    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
				    }
				    CurrentRandomCursor++;
			    }

                else if (Input.GetAxisRaw("HorizontalArrow") == -1 && Randoms[CurrentRandomCursor] == 4)
                {
                    Read = true;
                    Debug.Log("Success4");
                    success++;
                    if (success == 4)
                    {
	                    PauseText.text = "Sei salvo";
                        Debug.Log("Sei Salvo");
                        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                    }
                    CurrentRandomCursor++;

                }

                else if(Input.GetAxisRaw("HorizontalArrow") != 0)
                {
                    Play1life.Life--;
                    CurrentRandomCursor = -1;
                }
		    }
		    

		    // Both axes must rest at 0 to re-arm; holding right after a hit, for example, keeps
		    // Read true and blocks the next code until release.
		    if (Input.GetAxisRaw("HorizontalArrow") == 0 && Input.GetAxisRaw("VerticalArrow") == 0)
		    {
			    Read = false;
		    }
	    }
    }
    private int RandomGenerator()
    {
	    // Integer Random.Range excludes 5, giving codes 1 to 4.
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

            // Stopped and made kinematic before Destroy, which only removes the object at the end
            // of the frame.
            other.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

            other.GetComponent<Rigidbody2D>().isKinematic = true;

			Destroy(other.gameObject);
            Bott.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, -SpawnSpeed), ForceMode2D.Force);
        }
    }
}
