/*
 * Holds the music and effect audio sources and three clips for the Inspector, and publishes the
 * first instance to start through the static Instance field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
	public AudioSource MusicSource;
	public AudioSource SFXMicroWave;
	public AudioSource SFXGeneric;

	public AudioClip PopCorn;
	public AudioClip SteelCollision;
	public AudioClip LightBreak;

	public static AudioManager Instance;
	
	// Start is called before the first frame update
	void Start()
	{		
		// Later instances leave the field unchanged.
		if( Instance == null )
		{
			Instance = this;
		}	
	}
	// Update is called once per frame
	void Update()
	{
		
	}
	
	void SFXPopClick()
	{
	}
}
