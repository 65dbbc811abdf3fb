using UnityEngine;

public class PunteggioD : MonoBehaviour
{
    private TextMesh tm;
    public BarraSupremazia barraSupremazia;

    // Start is called before the first frame update
    void Start()
    {
        tm = GetComponent<TextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
        if(barraSupremazia.timeleft>0)
            tm.text = (barraSupremazia.contd-2).ToString();
    }
}
