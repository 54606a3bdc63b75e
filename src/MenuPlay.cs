using UnityEngine;

/// <summary>
/// The play screen: the board, the current word's question and the keyboard of the difficulty.
/// </summary>
public class MenuPlay : MonoBehaviour
{
	public static MenuPlay menuPlay;

	/// <summary>
	/// The ten keys' group, shown in Easy and Normal. Hard shows Keyboard.AllKeyInput instead.
	/// </summary>
	public GameObject keyInput;

	void Awake ()
	{
		menuPlay = this;
	}

	public void startMenuPlay ()
	{
		bool hard = PlayerPrefs.GetString ("DifficultyLevel", LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtHard;
		Keyboard.keyboard.AllKeyInput.SetActive (hard);
		keyInput.SetActive (!hard);
		TileController.tileController.createTiles ();
		showWord ();
	}

	/// <summary>
	/// Takes the first unsolved word: its question after the question label, and its keys.
	/// </summary>
	public void showWord ()
	{
		CrosswordsAlgorithm crosswords = CrosswordsAlgorithm.crosswordsAlgorithm;
		int word = crosswords.solved.IndexOf (false);
		TileController.tileController.wordCurrent = word;
		LanguageController.languageController.resetQuestion_Play ();
		LanguageController.languageController.txtQuestion_Play.text += " " + crosswords.questions [word];
		Keyboard.keyboard.ArrangeKeyboard (crosswords.answers [word]);
		TileController.tileController.stageOfKeyboard = true;
	}
}
