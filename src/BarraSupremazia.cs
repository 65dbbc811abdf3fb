/*
 * Moves the power bar from the two sticks' flick counts and settles the round when the timer runs
 * out. Each frame AnalogicoS and AnalogicoD count stick changes, and the count ratio places the
 * bar while time remains. Once time is up, the side the bar rests on decides which bulb drops and
 * which single shot fires.
 */
using UnityEngine;

public class BarraSupremazia : MonoBehaviour
{
	public int destra = 1, sinistra = 1, contd = 1, conts = 1;

	public int ratio = 3;

	public Rigidbody2D bulb1;
	public Rigidbody2D bulb2;

	public Bulb1Behaviour bulb1Behaviour;
	public Bulb2Behaviour bulb2Behaviour;
	
	private Rigidbody2D rb;
    private float spost;
    private float rapp;
    private float percent;

    private bool mandaAllow = true;

    public float timeleft = 4.0f;

	// Start is called before the first frame update
	void Start()
    {
	    bulb1.isKinematic = true;
	    bulb2.isKinematic = true;
        contd = 1;
        conts = 1;
        timeleft = 4.0f;
		rb = GetComponent<Rigidbody2D>();
        AnalogicoS();
        AnalogicoD();
    }

    // Update is called once per frame
    void Update()
    {
        timeleft = timeleft - Time.deltaTime;

        AnalogicoD();

        AnalogicoS();

        if (timeleft > 0)
		{
			// Counts start at 1 and only grow, so the ratio stays positive. For example, contd 6
			// and conts 4 give 1.5, a percent of 0.5, and 3 * 7.5 * 0.5 = 11.25, which clamps to
			// 7.5; equal counts center the bar.
			rapp = Mathf.Clamp((float)contd / conts, -2f, 2f);
			percent = rapp - 1f;
			spost = Mathf.Clamp(ratio * 7.5f * percent, -7.5f, 7.5f);
			transform.position = new Vector3(spost, -8f, 0);
        }
        
        // A tie at expiry, before a shot has fired, adds a second, and this repeats until the counts differ.
        if(timeleft<0 && contd==conts && mandaAllow) 
		{
			timeleft+=1;
		}
	      if (timeleft< 0) 
		{ 
 			if (transform.position.x>0)
			{
				bulb1.isKinematic=false;
 				if (mandaAllow)
				{
					bulb2Behaviour.allowfire = true;
					mandaAllow = false;
				}
			
			}
 		} 
		if (timeleft< 0)
		{
 			if (transform.position.x < 0) 
			{ 
				bulb2.isKinematic=false;
 				if (mandaAllow)
				{
					bulb1Behaviour.allowfire = true;
					mandaAllow = false;
				}
			}
        }
    }


	/// <summary>
	/// stato is 1 while the Vertical axis is fully up and -1 otherwise. Each flip of that state adds
	/// to conts, so one full flick adds 2.
	/// </summary>
	private void AnalogicoS()
    {
        int stato = -1 ;
        
        if (Input.GetAxisRaw("Vertical") == 1)
        {
            stato = 1;
        }
        if (sinistra == -stato)
        {
            conts++;
        }

        sinistra = stato; 
    }
    private void AnalogicoD()
    {
        int stato = -1 ;
        
        if (Input.GetAxisRaw("VerticalDx") == 1)
        {
            stato = 1;
        }
        if (destra == -stato)
        {
            contd++;
        }

        destra = stato; 
    }
}
