/*
 * pausee stops game time and swaps the game canvas for the pause canvas, play undoes both, and
 * back loads scene 0.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject canvas1;
	public GameObject pauseCanvas;
	public void pausee()
	{
		Time.timeScale = 0;
		canvas1.SetActive (false);
		pauseCanvas.SetActive (true);
	}

	public void play()
	{
		Time.timeScale = 1;
		canvas1.SetActive (true);
		pauseCanvas.SetActive (false);
	}
	public void back()
	{
		Application.LoadLevel (0);
	}
}
