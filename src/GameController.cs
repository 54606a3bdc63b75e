using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows and hides the menus' panels, guards buttons against a double tap and picks the platform's
/// store address.
/// </summary>
public class GameController : MonoBehaviour
{
	public static GameController gamecontroller;

	public GameObject panelHome;
	public GameObject panelPlay;
	public GameObject panelLanguage;
	public GameObject panelDifficultyLevel;
	public GameObject panelWin;

	public string androidAppUrlQuick;
	public string iOSAppUrl;
	public string androidMoreAppUrl;
	public string iOSMoreAppUrl;

	public float delayButtonTime = 0.5f;

	void Awake ()
	{
		gamecontroller = this;
	}

	/// <summary>
	/// The button takes no second tap until delayButtonTime has passed.
	/// </summary>
	public void DelayButton (GameObject button)
	{
		StartCoroutine (EnableButtonLater (button.GetComponent<Button> ()));
	}

	IEnumerator EnableButtonLater (Button button)
	{
		button.interactable = false;
		yield return new WaitForSeconds (delayButtonTime);
		button.interactable = true;
	}

	public string getPathPlatForm (string android, string ios)
	{
		return Application.platform == RuntimePlatform.IPhonePlayer ? ios : android;
	}

	public void MenuHome_Hide ()
	{
		panelHome.SetActive (false);
	}

	public void MenuPlay_Show ()
	{
		panelPlay.SetActive (true);
	}

	public void MenuLanguage_Show ()
	{
		panelLanguage.SetActive (true);
	}

	/// <summary>
	/// Marks the saved choice each time the panel opens.
	/// </summary>
	public void MenuDifficultyLevel_Show ()
	{
		panelDifficultyLevel.SetActive (true);
		MenuDifficulty.menuDifficulty.startMenuDifficulty ();
	}

	/// <summary>
	/// The home's difficulty label then shows the new choice.
	/// </summary>
	public void MenuDifficultyLevel_Hide ()
	{
		panelDifficultyLevel.SetActive (false);
		MenuHome.menuHome.startmenuHome ();
	}

	public void MenuWin_Show ()
	{
		panelWin.SetActive (true);
	}
}
