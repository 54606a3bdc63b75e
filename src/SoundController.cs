/*
 * Plays the wired button sound source, which other scripts reach through a static instance.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public static SoundController soundcontroller;

	public AudioSource soundButton;

	void Awake ()
	{
		soundcontroller = this;
	}

	public void playSoundButton ()
	{
		soundButton.Play ();
	}
}
