/*
 * Shows the symbol for slot 1 by testing code 1 first, then 2, 3 and 4 across both players, so the
 * lowest code found wins; player two's 4 and player one's 2 show Sprite2. With no code stored, the
 * sprite stays.
 */
using UnityEngine;

public class Bottone2 : ScriptBottoni
{
    // Update is called once per frame
    void Update()
    {
        if (QTEScriptPlayer2.Randoms[1] == 1 || QTEScriptPlayer1.Randoms[1] == 1 )
        {
	        Renderer.sprite = Sprite1;
        }
        else if (QTEScriptPlayer2.Randoms[1] == 2 || QTEScriptPlayer1.Randoms[1] == 2 )
        {
	        Renderer.sprite = Sprite2;
        }
        else if (QTEScriptPlayer2.Randoms[1] == 3 || QTEScriptPlayer1.Randoms[1] == 3 )
        {
	        Renderer.sprite = Sprite3;
        }
        else if (QTEScriptPlayer2.Randoms[1] == 4 || QTEScriptPlayer1.Randoms[1] == 4 )
        {
	        Renderer.sprite = Sprite4;
        }
        
    }
}
