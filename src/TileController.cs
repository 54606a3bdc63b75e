using UnityEngine;

/// <summary>
/// The board's tiles: '\0' where there is no tile, ' ' for an empty tile, else its letter. Input
/// goes into the current word's next empty tile.
/// </summary>
public class TileController : MonoBehaviour
{
	public static TileController tileController;

	public bool stageOfKeyboard;
	public char[,] tiles;
	public int wordCurrent;

	void Awake ()
	{
		tileController = this;
	}

	/// <summary>
	/// Lays out every word's tiles, the solved words filled in and the others empty.
	/// </summary>
	public void createTiles ()
	{
		CrosswordsAlgorithm crosswords = CrosswordsAlgorithm.crosswordsAlgorithm;
		tiles = new char[crosswords.width, crosswords.height];
		for (int w = 0; w < crosswords.answers.Count; w++) 
		{
			for (int i = 0; i < crosswords.wordTiles [w].Count; i++) 
			{
				ListTileInput tile = crosswords.wordTiles [w] [i];
				if (crosswords.solved [w])
					tiles [tile.posX, tile.posY] = crosswords.answers [w] [i];
				else if (tiles [tile.posX, tile.posY] == '\0')
					tiles [tile.posX, tile.posY] = ' ';
			}
		}
	}

	/// <summary>
	/// When the word is full, a right answer stays solved and the next word comes up, or the win
	/// panel when it was the last. A wrong one is cleared, the letters of solved words kept.
	/// </summary>
	public void processTile (string s)
	{
		CrosswordsAlgorithm crosswords = CrosswordsAlgorithm.crosswordsAlgorithm;
		string typed = "";
		bool placed = false;
		foreach (ListTileInput tile in crosswords.wordTiles [wordCurrent]) 
		{
			if (!placed && tiles [tile.posX, tile.posY] == ' ') 
			{
				tiles [tile.posX, tile.posY] = s [0];
				placed = true;
			}
			typed += tiles [tile.posX, tile.posY];
		}
		if (typed.Contains (" "))
			return;

		if (typed != crosswords.answers [wordCurrent]) 
		{
			createTiles ();
			return;
		}
		crosswords.solved [wordCurrent] = true;
		crosswords.SaveGame ();
		if (crosswords.solved.Contains (false)) 
		{
			MenuPlay.menuPlay.showWord ();
			return;
		}
		stageOfKeyboard = false;
		LanguageController.languageController.txtWin_Win.text = LanguageController.languageController.tempWin_Win;
		GameController.gamecontroller.MenuWin_Show ();
	}
}
