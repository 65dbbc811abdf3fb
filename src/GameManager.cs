/*
 * Keeps match settings and the pause state across scene loads. Start sets three QTE repetitions
 * and keeps the object alive through loads, and PauseGame switches between a frozen game with its
 * overlay and normal play.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	private int QTERepetition;

	public bool IsGamePaused;
	
	public GameObject pauseBackGround;
	
	public GameObject ContinueButton;
	public GameObject RestartLevelButton;
	


	void Start()
	{
		QTERepetition = 3;

		IsGamePaused = false;

		DontDestroyOnLoad( this.gameObject );
	}

	void Update()
	{

	}

	public void SetQTERepetition( int _QTERepetition )
	{
		QTERepetition = _QTERepetition;
	}
	
	public int ReadQTERepetition()
	{
		return QTERepetition;
	}
	
	public void PauseGame()
	{
		if(IsGamePaused == false)
		{
			IsGamePaused = true;
			
			BackGroundPause();
			// A timeScale of zero stops physics and scaled time, but Update still runs, so Escape
			// can still reach PauseGame to resume.
			Time.timeScale = 0f;
			
		}
		else
		{
			ExitPause();
		}
	}
	
	public void ExitPause()
	{
		IsGamePaused = false;
		pauseBackGround.SetActive(false);
		Time.timeScale = 1f;
	}
	
	public void BackGroundPause()
	{
		pauseBackGround.SetActive(true);
	}

	public void ActivateRestartLevelButton()
	{
		RestartLevelButton.SetActive(true);
	}
}
