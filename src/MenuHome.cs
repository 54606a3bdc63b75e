/*
 * Handles the home screen buttons, routing each one through GameController. Start records screen 1
 * in ScreenCurrent and shows the saved difficulty label. Play and Continue both replace the home
 * menu with the play menu, prepare a puzzle through CrosswordsAlgorithm and then start MenuPlay.
 * The other buttons open a store page, a share link, or the language and difficulty menus.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuHome : MonoBehaviour
{
	public static MenuHome menuHome;

	public GameObject btnPlay;
	public GameObject btnContinue;
	public GameObject btnShare;
	public GameObject btnRate;
	public GameObject btnMoreGame;
	public GameObject btnLanguage;
	public GameObject btnDifficultyLevel;

	public Sprite btnSoundON;
	public Sprite btnSoundOFF;
	
	void Awake ()
	{
		menuHome = this;
	}
	
	void Start()
	{
		startmenuHome ();
	}
	
	public void startmenuHome () 
	{
		PlayerPrefs.SetInt ("ScreenCurrent",1);
		// Shows the saved label in uppercase, or the easy label when nothing is saved;
		// LanguageController's fields must already be set.
		LanguageController.languageController.txtDifficulty_Home.text = PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy).ToUpper();
	}

	public void ButtonPlayGame()
	{
		GameController.gamecontroller.DelayButton (btnPlay);		
		GameController.gamecontroller.MenuHome_Hide ();
		GameController.gamecontroller.MenuPlay_Show ();

		// A new game loads its settings before opening data, as Continue does when no save game opens.
		CrosswordsAlgorithm.crosswordsAlgorithm.setSettingForPlay ();
		CrosswordsAlgorithm.crosswordsAlgorithm.OpenData ();
		
		MenuPlay.menuPlay.startMenuPlay ();
	}
	
	/// <summary>
	/// Resumes a saved game when OpenSaveGame returns true; otherwise it prepares a new one exactly
	/// as Play does.
	/// </summary>
	public void ButtonContinue()
	{
		GameController.gamecontroller.DelayButton (btnContinue);
		
		GameController.gamecontroller.MenuHome_Hide ();
		GameController.gamecontroller.MenuPlay_Show ();

		if(!CrosswordsAlgorithm.crosswordsAlgorithm.OpenSaveGame ()) 
		{
			CrosswordsAlgorithm.crosswordsAlgorithm.setSettingForPlay ();
			CrosswordsAlgorithm.crosswordsAlgorithm.OpenData ();
		}
		
		MenuPlay.menuPlay.startMenuPlay ();
	}

	public void ButtonRate()
	{
		GameController.gamecontroller.DelayButton (btnRate);
		// Passes the Android and iOS addresses to getPathPlatForm and opens the string it returns.
		Application.OpenURL (GameController.gamecontroller.getPathPlatForm (GameController.gamecontroller.androidAppUrlQuick, GameController.gamecontroller.iOSAppUrl));
	}
	
	public void ButtonShare()
	{
		GameController.gamecontroller.DelayButton (btnShare);
		GameServices.gameservices.shareLink ();
	}
	
	public void ButtonMoreGame()
	{
		GameController.gamecontroller.DelayButton (btnMoreGame);
		Application.OpenURL (GameController.gamecontroller.getPathPlatForm (GameController.gamecontroller.androidMoreAppUrl, GameController.gamecontroller.iOSMoreAppUrl));
	}

	public void ButtonLanguage()
	{
		GameController.gamecontroller.DelayButton (btnLanguage);
		GameController.gamecontroller.MenuLanguage_Show ();
	}

    public void ButtonDifficultyLevel()
    {
        GameController.gamecontroller.DelayButton (btnDifficultyLevel);
        GameController.gamecontroller.MenuDifficultyLevel_Show ();
        
    }
}
