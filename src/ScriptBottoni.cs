/*
 * Serves as the base for the slot displays. It holds the four code sprites, the renderer and both
 * QTE scripts, and its Start takes the renderer from this object.
 */
using UnityEngine;

public class ScriptBottoni : MonoBehaviour
{
	public Sprite Sprite1;
	public Sprite Sprite2;
	public Sprite Sprite3;
	public Sprite Sprite4;
	
	public SpriteRenderer Renderer;

	public QuickTimeEventPlayer2 QTEScriptPlayer2;
	public QuickTimeEventScript QTEScriptPlayer1;

	// Start is called before the first frame update
	void Start()
    {
        Renderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
	    // Each test reads a different slot: Sprite1 if slot 0 holds 1, else Sprite2 if slot 1
	    // holds 2, and so on; codes 2, 2, 1, 1 show Sprite2.
	    if (QTEScriptPlayer2.Randoms[0] == 1 || QTEScriptPlayer1.Randoms[0] == 1 )
        {
	        Renderer.sprite = Sprite1;
        }
        else if (QTEScriptPlayer2.Randoms[1] == 2 || QTEScriptPlayer1.Randoms[1] == 2 )
        {
	        Renderer.sprite = Sprite2;
        }
        else if (QTEScriptPlayer2.Randoms[2] == 3 || QTEScriptPlayer1.Randoms[2] == 3 )
        {
	        Renderer.sprite = Sprite3;
        }
        else if (QTEScriptPlayer2.Randoms[3] == 4 || QTEScriptPlayer1.Randoms[3] == 4 )
        {
	        Renderer.sprite = Sprite4;
        }

    }
}
