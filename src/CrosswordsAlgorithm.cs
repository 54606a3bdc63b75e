using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Builds a crossword from the words in wordsXml, saves it to PlayerPrefs and opens it again.
/// Each word's cells are kept as ListTileInput positions, from the top left of the board.
/// </summary>
public class CrosswordsAlgorithm : MonoBehaviour
{
	public static CrosswordsAlgorithm crosswordsAlgorithm;
	public TextAsset wordsXml;
	public int numberOfWords = 6;

	// The crossword: one entry a word.
	public List<string> answers = new List<string> ();
	public List<string> questions = new List<string> ();
	public List<List<ListTileInput>> wordTiles = new List<List<ListTileInput>> ();
	public List<bool> across = new List<bool> ();
	public List<bool> solved = new List<bool> ();
	public int width, height;

	Dictionary<string, string> questionOf = new Dictionary<string, string> ();
	List<string> dataAnswers = new List<string> ();
	Dictionary<(int, int), char> letters = new Dictionary<(int, int), char> ();
	HashSet<(int, int, bool)> used = new HashSet<(int, int, bool)> ();

	void Awake ()
	{
		crosswordsAlgorithm = this;
	}

	/// <summary>
	/// A new game drops the saved one, so Continue never returns to a crossword that it replaced.
	/// </summary>
	public void setSettingForPlay ()
	{
		PlayerPrefs.DeleteKey ("SaveGame");
	}

	void ReadData ()
	{
		XmlDocument xmlDoc = new XmlDocument ();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml (wordsXml.text);
		questionOf.Clear ();
		dataAnswers.Clear ();
		foreach (XmlNode word in xmlDoc.GetElementsByTagName ("word")) 
		{
			string answer = word ["answer"].InnerText;
			questionOf [answer] = word ["question"].InnerText;
			dataAnswers.Add (answer);
		}
		answers.Clear ();
		questions.Clear ();
		wordTiles.Clear ();
		across.Clear ();
		solved.Clear ();
		letters.Clear ();
		used.Clear ();
	}

	void AddWord (string answer, int x, int y, bool isAcross)
	{
		List<ListTileInput> tiles = new List<ListTileInput> ();
		for (int i = 0; i < answer.Length; i++) 
		{
			ListTileInput tile = new ListTileInput (isAcross ? x + i : x, isAcross ? y : y + i);
			tiles.Add (tile);
			letters [(tile.posX, tile.posY)] = answer [i];
			used.Add ((tile.posX, tile.posY, isAcross));
		}
		answers.Add (answer);
		questions.Add (questionOf [answer]);
		wordTiles.Add (tiles);
		across.Add (isAcross);
		solved.Add (false);
	}

	char Letter (int x, int y)
	{
		char c;
		return letters.TryGetValue ((x, y), out c) ? c : '\0';
	}

	/// <summary>
	/// A word fits where each of its cells is free or holds its letter in a word of the other
	/// direction, the cells before and after it are free, and no free cell of it touches a
	/// letter at its sides.
	/// </summary>
	bool CanPlace (string answer, int x, int y, bool isAcross)
	{
		int dx = isAcross ? 1 : 0, dy = isAcross ? 0 : 1;
		if (Letter (x - dx, y - dy) != '\0' || Letter (x + dx * answer.Length, y + dy * answer.Length) != '\0')
			return false;
		for (int i = 0; i < answer.Length; i++) 
		{
			int cx = x + dx * i, cy = y + dy * i;
			char c = Letter (cx, cy);
			if (c == '\0') 
			{
				if (Letter (cx + dy, cy + dx) != '\0' || Letter (cx - dy, cy - dx) != '\0')
					return false;
			}
			else if (c != answer [i] || used.Contains ((cx, cy, isAcross)))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Lays the word across the other way through a shared letter of a word already placed.
	/// </summary>
	bool PlaceCrossing (string answer)
	{
		for (int w = 0; w < answers.Count; w++) 
		{
			for (int i = 0; i < answers [w].Length; i++) 
			{
				for (int j = 0; j < answer.Length; j++) 
				{
					if (answer [j] != answers [w] [i])
						continue;
					bool isAcross = !across [w];
					int x = wordTiles [w] [i].posX - (isAcross ? j : 0);
					int y = wordTiles [w] [i].posY - (isAcross ? 0 : j);
					if (CanPlace (answer, x, y, isAcross)) 
					{
						AddWord (answer, x, y, isAcross);
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Builds a new crossword of up to numberOfWords words, picked at random.
	/// </summary>
	public void OpenData ()
	{
		ReadData ();
		for (int i = dataAnswers.Count - 1; i > 0; i--) 
		{
			int r = Random.Range (0, i + 1);
			string swap = dataAnswers [i];
			dataAnswers [i] = dataAnswers [r];
			dataAnswers [r] = swap;
		}
		AddWord (dataAnswers [0], 0, 0, true);
		for (int i = 1; i < dataAnswers.Count && answers.Count < numberOfWords; i++) 
		{
			PlaceCrossing (dataAnswers [i]);
		}

		// Moves the board so that its top left cell is 0,0.
		int minX = 0, minY = 0;
		foreach (List<ListTileInput> tiles in wordTiles) 
		{
			minX = System.Math.Min (minX, tiles [0].posX);
			minY = System.Math.Min (minY, tiles [0].posY);
		}
		foreach (List<ListTileInput> tiles in wordTiles) 
		{
			foreach (ListTileInput tile in tiles) 
			{
				tile.posX -= minX;
				tile.posY -= minY;
			}
		}
		SetSize ();
	}

	void SetSize ()
	{
		width = height = 0;
		foreach (List<ListTileInput> tiles in wordTiles) 
		{
			ListTileInput last = tiles [tiles.Count - 1];
			width = System.Math.Max (width, last.posX + 1);
			height = System.Math.Max (height, last.posY + 1);
		}
	}

	/// <summary>
	/// Saves each word's answer, first cell, direction and whether it is solved. A finished
	/// crossword leaves nothing to continue.
	/// </summary>
	public void SaveGame ()
	{
		if (!solved.Contains (false)) 
		{
			PlayerPrefs.DeleteKey ("SaveGame");
			return;
		}
		List<string> entries = new List<string> ();
		for (int w = 0; w < answers.Count; w++) 
		{
			entries.Add (answers [w] + "," + wordTiles [w] [0].posX + "," + wordTiles [w] [0].posY + "," + (across [w] ? 1 : 0) + "," + (solved [w] ? 1 : 0));
		}
		PlayerPrefs.SetString ("SaveGame", string.Join (";", entries));
	}

	/// <summary>
	/// Restores the saved crossword, or returns false when there is none.
	/// </summary>
	public bool OpenSaveGame ()
	{
		string save = PlayerPrefs.GetString ("SaveGame", "");
		if (save == "")
			return false;
		ReadData ();
		foreach (string entry in save.Split (';')) 
		{
			string[] v = entry.Split (',');
			AddWord (v [0], int.Parse (v [1]), int.Parse (v [2]), v [3] == "1");
			solved [solved.Count - 1] = v [4] == "1";
		}
		SetSize ();
		return true;
	}
}
