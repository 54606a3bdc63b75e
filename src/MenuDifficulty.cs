/*
 * Shows the difficulty picker with the saved level marked and saves a new choice. Awake registers
 * the instance and calls startMenuDifficulty. That method resets all three rows to unmarked and
 * clickable, then marks and disables the row whose localized label equals the saved
 * DifficultyLevel string. Each choice button writes its label to that preference and asks
 * GameController to hide the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuDifficulty : MonoBehaviour
{
    public static MenuDifficulty menuDifficulty;

    public GameObject btnEasy;
    public GameObject btnNormal;
    public GameObject btnHard;

    public GameObject chooseEasy;
    public GameObject chooseNormal;
    public GameObject chooseHard;

    public Sprite iconChooseYes;
    public Sprite iconChooseNo;

    void Awake ()
    {
        menuDifficulty = this;
        startMenuDifficulty ();        
    }

    /// <summary>
    /// With no saved value the default is the easy label, so easy is marked; a saved string equal
    /// to none of the three current labels leaves every row unmarked and enabled. Disabling the
    /// current row keeps it from being picked again.
    /// </summary>
    public void startMenuDifficulty()
    {
        chooseEasy.GetComponent<Image> ().sprite = iconChooseNo;
        chooseNormal.GetComponent<Image> ().sprite = iconChooseNo;
        chooseHard.GetComponent<Image> ().sprite = iconChooseNo;
        
        btnEasy.GetComponent<Button> ().interactable = true;
        btnNormal.GetComponent<Button> ().interactable = true;
        btnHard.GetComponent<Button> ().interactable = true;

        if(PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtEasy)
        {
            btnEasy.GetComponent<Button> ().interactable = false;
            chooseEasy.GetComponent<Image> ().sprite = iconChooseYes;
        }
        else if(PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtNormal)
        {
            btnNormal.GetComponent<Button> ().interactable = false;
            chooseNormal.GetComponent<Image> ().sprite = iconChooseYes;
        }
        else if(PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtHard)
        {
            btnHard.GetComponent<Button> ().interactable = false;
            chooseHard.GetComponent<Image> ().sprite = iconChooseYes;
        }
    }
	    
    public void ButtonClose()
    {
        GameController.gamecontroller.MenuDifficultyLevel_Hide ();
    }
    
    /// <summary>
    /// The preference holds the localized label itself, the same string that Keyboard and MenuHome
    /// read back.
    /// </summary>
    public void ButtonEasy()
    {
        PlayerPrefs.SetString ("DifficultyLevel",LanguageController.languageController.temp_txtEasy);
        GameController.gamecontroller.MenuDifficultyLevel_Hide ();
    }
    
    public void ButtonNormal()
    {
        PlayerPrefs.SetString ("DifficultyLevel",LanguageController.languageController.temp_txtNormal);
        GameController.gamecontroller.MenuDifficultyLevel_Hide ();
    }
    
    public void ButtonHard()
    {
        PlayerPrefs.SetString ("DifficultyLevel",LanguageController.languageController.temp_txtHard);
        GameController.gamecontroller.MenuDifficultyLevel_Hide ();
    }
}
