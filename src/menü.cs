/*
 * Runs the main menu: Start shows the best score and best survival time from PlayerPrefs and
 * restores the sensitivity label and panel position, and the buttons switch panels, step the
 * sensitivity, load the game scene or quit. senty and lastX are static, so they last across scene
 * loads in one run but are never written to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class menü : MonoBehaviour {
public Text best;
public Text dakika;
public Text saniye;

	void Start()
	{
		best.text = ""+PlayerPrefs.GetInt("best");
		dakika.text = ""+PlayerPrefs.GetInt("bestDK")+":";
		saniye.text = ""+PlayerPrefs.GetInt("bestSN");
		sentyText.text = ""+senty;
		GameObject pan=sentyText.transform.parent.transform.gameObject;
		// lastX is 0 until right or left has been pressed, so on first launch the panel is placed
		// at x 0.
		pan.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (lastX,pan.GetComponent<RectTransform> ().anchoredPosition.y);
		print (senty);
	}
	public GameObject ScorePanel;
	public GameObject SettingPanel;
	public void settings()
	{
		ScorePanel.SetActive (false);
		SettingPanel.SetActive (true);
	}
	public static float senty=0.5f;
	public Text sentyText;
	public static float lastX;
	public void right()
	{
// Each 0.1 step slides the panel 52.5 units, so its x stays in line with senty; for example, two
// right presses from 0.5 give 0.7 and +105.
if (senty < 0.9f) {
	senty += 0.1f;
	sentyText.text= ""+senty;
	GameObject pan=sentyText.transform.parent.transform.gameObject;
	pan.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (pan.GetComponent<RectTransform> ().anchoredPosition.x+52.5f,pan.GetComponent<RectTransform> ().anchoredPosition.y);
	lastX = pan.GetComponent<RectTransform> ().anchoredPosition.x;
}
	}
	public void left()
	{
if (senty > 0.2f) {
	senty -= 0.1f;
	sentyText.text= ""+senty;
	GameObject pan=sentyText.transform.parent.transform.gameObject;
	pan.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (pan.GetComponent<RectTransform> ().anchoredPosition.x-52.5f,pan.GetComponent<RectTransform> ().anchoredPosition.y);
	lastX = pan.GetComponent<RectTransform> ().anchoredPosition.x;
}
	}
	public void actionScene()
	{
		Application.LoadLevel (1);
		// pausee sets timeScale to 0, so entering the game scene resets it to 1.
		Time.timeScale=1;

	}
	public void exitGame()
	{
		Application.Quit ();
	}
	
	}
