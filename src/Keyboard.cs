/*
 * Fills a ten-key on-screen letter pad for a word puzzle and passes key presses on to the tile
 * logic. ArrangeKeyboard reads the saved difficulty and builds a ten-slot character buffer from
 * the given word. On easy it pads the buffer with blanks; on normal it pads it with random letters
 * of the current language. It then writes the buffer in shuffled order onto the objects tagged
 * "Key". Every press handler, whether it reads a key's current label or sends a fixed letter, ends
 * in checkKey.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Keyboard : MonoBehaviour
{
    public static Keyboard keyboard;
	//Key
	public GameObject AllKeyInput;
	/// <summary>
	/// Inspector references read by btnKey1 to btnKey10, separate from keyObject, which
	/// ArrangeKeyboard fills by tag lookup; a button reports the letter ArrangeKeyboard wrote only
	/// when its object is one of the tagged keys.
	/// </summary>
	public GameObject key1;
	public GameObject key2;
	public GameObject key3;
	public GameObject key4;
	public GameObject key5;
	public GameObject key6;
	public GameObject key7;
	public GameObject key8;
	public GameObject key9;
	public GameObject key10;
	public GameObject[] keyObject;

	//Tile
	char[] keyboardEN = new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
	/// <summary>
	/// Filler alphabets for normal mode, chosen by LanguageController's tempLanguage; lowercase
	/// entries in the Russian set still show uppercase because ArrangeKeyboard applies ToUpper when
	/// writing a key.
	/// </summary>
	char[] keyboardDE = new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z','Ä','Ö','Ü'};
	char[] keyboardRU = new char[] { 'А','Б','В','Г','Д','Е','Ё','Ж','З','И','Й','К','Л','М','Н','О','П','Р','С','Т','У','Ф','Х','Ц','Ч','Ш','Щ','ъ','ы','ь','Э','Ю','Я' };
	char[] keyboardNO = new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z','Æ','Ø','Å'};
	char[] keyboardES = new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z','Ñ'};
	/// <summary>
	/// Ten-slot buffer reused by every ArrangeKeyboard call, so a word may have at most ten
	/// characters.
	/// </summary>
	char[] wordToKeyboard = new char[10];
	int keyboardCount = 10;

	void Awake()
	{
		keyboard = this;
	}

	/// <summary>
	/// Yields every integer from minInclusive to maxInclusive exactly once, in random order, by
	/// drawing and removing a random remaining candidate; for 0..2 it might yield 2, 0, 1. A range
	/// with max below min yields nothing, and the draws happen lazily while the caller's foreach
	/// runs.
	/// </summary>
	IEnumerable<int> UniqueRandom(int minInclusive, int maxInclusive)
	{
		List<int> candidates = new List<int>();
		for (int i = minInclusive; i <= maxInclusive; i++)
		{
			candidates.Add(i);
		}
		
		System.Random rnd = new System.Random();
		while (candidates.Count > 0)
		{
			int index = rnd.Next(candidates.Count);
			yield return candidates[index];
			candidates.RemoveAt(index);
		}
	}

	/// <summary>
	/// Needs at least keyboardCount objects tagged "Key". Difficulty is matched against
	/// LanguageController's current localized labels, with the easy label as default, so nothing
	/// saved means easy.
	/// </summary>
	public void ArrangeKeyboard(string word)
	{
		int i = 0;
		//Easy Mode
		if (PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtEasy) 
		{
			// Easy shows only the word's letters: for "CAT" the buffer is C, A, T plus seven
			// blanks, the shuffle over 0..2 might put T, C, A on the first three keys, and the
			// loop below empties keys 3 to 9, so the blank padding is never displayed.
			for (int b = 0; b < word.Length; b++) 
			{
				wordToKeyboard [b] = word [b];
			}
			for (int l = word.Length; l < keyboardCount; l++) 
			{
				wordToKeyboard [l] = ' ';
			}

			// The display position is i, counted in array order, while px picks the buffer slot.
			keyObject = GameObject.FindGameObjectsWithTag("Key");

			foreach (int px in UniqueRandom(0,word.Length-1)) 
			{
				keyObject [i].GetComponentInChildren<Text> ().text = wordToKeyboard [px].ToString ().ToUpper ();
				i++;
			}
			for (int j = word.Length; j < keyboardCount; j++) 
			{
				keyObject[j].GetComponentInChildren<Text> ().text = null;
			}
		} 

		//Normal Mode
		else if (PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtNormal) 
		{
			// Normal fills the slots after the word with random letters; integer Random.Range
			// excludes its upper bound, so every alphabet index is valid. For "CAT" seven fillers
			// are drawn and may repeat word letters or each other.
			for (int b = 0; b < word.Length; b++) 
			{
				wordToKeyboard [b] = word [b];
			}
			for (int l = word.Length; l < keyboardCount; l++) 
			{
				// Literal language names are compared; any other value falls back to the English
				// alphabet.
				if (LanguageController.languageController.tempLanguage == "English") 
				{
					wordToKeyboard [l] = keyboardEN[Random.Range(0,keyboardEN.Length)];
				}
				else if (LanguageController.languageController.tempLanguage == "Deutsch") 
				{
					wordToKeyboard [l] = keyboardDE[Random.Range(0,keyboardDE.Length)];
				}
				else if(LanguageController.languageController.tempLanguage == "русский")
				{
					wordToKeyboard [l] = keyboardRU[Random.Range(0,keyboardRU.Length)];
				}
				else if(LanguageController.languageController.tempLanguage == "Español")
				{
					wordToKeyboard [l] = keyboardES[Random.Range(0,keyboardES.Length)];
				}
				else if(LanguageController.languageController.tempLanguage == "Norsk")
				{
					wordToKeyboard [l] = keyboardNO[Random.Range(0,keyboardNO.Length)];
				}
				else
				{
					wordToKeyboard [l] = keyboardEN[Random.Range(0,keyboardEN.Length)];
				}


			}

			keyObject = GameObject.FindGameObjectsWithTag("Key");

			// All ten slots are shuffled together, so the word's letters land on random keys among
			// the fillers and every key gets text.
			foreach (int px in UniqueRandom(0,keyboardCount-1)) {
				keyObject [i].GetComponentInChildren<Text> ().text = wordToKeyboard [px].ToString ().ToUpper ();
				i++;
			}
		}
		//Hard Mode
		else if (PlayerPrefs.GetString("DifficultyLevel",LanguageController.languageController.temp_txtEasy) == LanguageController.languageController.temp_txtHard) 
		{
		}
	}

	/// <summary>
	/// A press is forwarded, with a button sound, only while stageOfKeyboard is true and the string
	/// is not empty; otherwise it does nothing.
	/// </summary>
	public void checkKey(string s)
	{
		if (TileController.tileController.stageOfKeyboard && s != string.Empty) 
		{
			SoundController.soundcontroller.playSoundButton ();
			TileController.tileController.processTile(s);
		}
		
	}

	/// <summary>
	/// Sends key1's current label, which depends on the last ArrangeKeyboard call.
	/// </summary>
	public void btnKey1()
	{
		checkKey (key1.GetComponentInChildren<Text> ().text);
	}

	public void btnKey2()
	{
		checkKey (key2.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey3()
	{
		checkKey (key3.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey4()
	{
		checkKey (key4.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey5()
	{
		checkKey (key5.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey6()
	{
		checkKey (key6.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey7()
	{
		checkKey (key7.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey8()
	{
		checkKey (key8.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey9()
	{
		checkKey(key9.GetComponentInChildren<Text> ().text);
		
	}
	
	public void btnKey10()
	{
		checkKey (key10.GetComponentInChildren<Text> ().text);
		
	}

	#region A-Z
	public void keyA()
	{
		checkKey ("A");
	}

	public void keyB()
	{
		checkKey ("B");
	}

	public void keyC()
	{
		checkKey ("C");
	}
	
	public void keyD()
	{
		checkKey ("D");
	}
	
	public void keyE()
	{
		checkKey ("E");
	}

	public void keyF()
	{
		checkKey ("F");
	}

	public void keyG()
	{
		checkKey ("G");
	}

	public void keyH()
	{
		checkKey ("H");
	}

	public void keyI()
	{
		checkKey ("I");
	}

	public void keyJ()
	{
		checkKey ("J");
	}

	public void keyK()
	{
		checkKey ("K");
	}
	
	public void keyL()
	{
		checkKey ("L");
	}
	
	public void keyN()
	{
		checkKey ("N");
	}
	
	public void keyM()
	{
		checkKey ("M");
	}
	
	public void keyO()
	{
		checkKey ("O");
	}

	public void keyP()
	{
		checkKey ("P");
	}

	public void keyQ()
	{
		checkKey ("Q");
	}

	public void keyR()
	{
		checkKey ("R");
	}

	public void keyS()
	{
		checkKey ("S");
	}

	public void keyT()
	{
		checkKey ("T");
	}

	public void keyU()
	{
		checkKey ("U");
	}
	
	public void keyV()
	{
		checkKey ("V");
	}

	public void keyW()
    {
		checkKey ("W");
	}

	public void keyX()
	{
		checkKey ("X");
	}

	public void keyY()
	{
		checkKey ("Y");
	}

	public void keyZ()
	{
		checkKey ("Z");
	}

	public void keyA_Ger()
	{
		checkKey ("Ä");
	}

	public void keyO_Ger()
	{
		checkKey ("Ö");
	}

	public void keyU_Ger()
	{
		checkKey ("Ü");
	}

	/// <summary>
	/// Sends ß, which is not among keyboardDE's letters.
	/// </summary>
	public void keyB_Ger()
	{
		checkKey ("ß");
	}

	public void keyА_Rus()
	{
		checkKey ("А");
	}

	public void keyБ_Rus()
	{
		checkKey ("Б");
	}

	public void keyВ_Rus()
	{
		checkKey ("В");
	}

	public void keyГ_Rus()
	{
		checkKey ("Г");
	}

	public void keyД_Rus()
	{
		checkKey ("Д");
	}

	public void keyЕ_Rus()
	{
		checkKey ("Е");
	}

	public void keyЖ_Rus()
	{
		checkKey ("Ж");
	}

	public void keyЗ_Rus()
	{
		checkKey ("З");
	}

	public void keyИ_Rus()
	{
		checkKey ("И");
	}

	public void keyЙ_Rus()
	{
		checkKey ("Й");
	}

	public void keyК_Rus()
	{
		checkKey ("К");
	}

	public void keyЛ_Rus()
	{
		checkKey ("Л");
	}

	public void keyМ_Rus()
	{
		checkKey ("М");
	}

	public void keyН_Rus()
	{
		checkKey ("Н");
	}

	public void keyО_Rus()
	{
		checkKey ("О");
	}
	
	public void keyП_Rus()
	{
		checkKey ("П");
	}

	public void keyР_Rus()
	{
		checkKey ("Р");
	}

	public void keyС_Rus()
	{
		checkKey ("С");
	}

	public void keyТ_Rus()
	{
		checkKey ("Т");
	}

	public void keyУ_Rus()
	{
		checkKey ("У");
	}

	public void keyФ_Rus()
	{
		checkKey ("Ф");
	}

	public void keyХ_Rus()
	{
		checkKey ("Х");
	}

	public void keyЦ_Rus()
	{
		checkKey ("Ц");
	}

	public void keyЧ_Rus()
	{
		checkKey ("Ч");
	}

	public void keyШ_Rus()
    {
		checkKey ("Ш");
	}

	public void keyЩ_Rus()
	{
		checkKey ("Щ");
	}

	public void keyЪ_Rus()
	{
		checkKey ("Ъ");
	}

	public void keyЫ_Rus()
	{
		checkKey ("Ы");
	}

	public void keyЬ_Rus()
	{
		checkKey ("Ь");
	}

	public void keyЭ_Rus()
	{
		checkKey ("Э");
	}

	public void keyЮ_Rus()
	{
		checkKey ("Ю");
	}

	public void keyЯ_Rus()
	{
		checkKey ("Я");
	}

	public void keyA_Nor()
	{
		checkKey ("Å");
	}

	public void keyO_Nor()
	{
		checkKey ("Ø");
	}

	public void keyAE_Nor()
	{
		checkKey ("Æ");
	}

	public void keyN_Spa()
	{
		checkKey ("Ñ");
	}
	#endregion
}
