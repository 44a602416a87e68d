/*
 * Grows a loading bar over five seconds. It then removes the loading UI, sets MaxZombiePoint on
 * the system object to 2 and enables the player's reklam2 component.
 */
using UnityEngine;

public class loading : MonoBehaviour
{
    public float seconds;
    public GameObject LoadingBar;
    public GameObject LoadingPanel;
    public float Xscale;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (seconds < 5)
        {
            seconds += Time.deltaTime;
            LoadingBar.GetComponent<RectTransform>().localScale = new Vector3(Xscale, 0.06782239f, 1);
            // Xscale reaches 13 at 5 seconds; at 2.5 s it is 6.5. It is applied to the bar on the
            // following frame.
            Xscale = 13 * seconds / 5;
        }
        else
        {
            Destroy(LoadingPanel.transform.parent.gameObject);
            GameObject.FindWithTag("system").GetComponent<system>().MaxZombiePoint = 2;
            GameObject.FindWithTag("Player").GetComponent<reklam2>().enabled = true;
        }

    }
}
