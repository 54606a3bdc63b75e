/*
 * Loads every UI string from an XML text asset and pushes the selected language's strings into the
 * scene's Text components. Awake registers the static instance and runs setLanguage. setLanguage
 * parses each element named "language" into a dictionary of known child elements, keeps those
 * dictionaries in document order and reads one of them by languageID. Besides filling labels it
 * keeps some strings in public fields for other classes, such as the difficulty labels used as the
 * saved difficulty value and the language name Keyboard matches.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class LanguageController : MonoBehaviour
{
	public static LanguageController languageController;
	public TextAsset languageXml;

	//Main Menu
	public Text txtButtonPlay_Home;
	public Text txtButtonContinue_Home;
	public Text txtGameName_Home;
	public Text txtLanguage_Home;
	public Text txtDifficulty_Home;

	//Play
	public Text txtQuestion_Play;

	//Win
	public Text txtWin_Win;
	public Text txtButtonNextLevel_Win;
	
	//MenuPause
	public Text txtBtnSolve_MenuPause;
	public Text txtBtnBack_MenuPause;
	public Text txtBtnExit_MenuPause;

	//DifficultyLevel
	public Text txtDifficulty_DifficultyLevel;
	public Text txtEasy_DifficultyLevel;
	public Text txtNormal_DifficultyLevel;
	public Text txtHard_DifficultyLevel;

	//Language
	public Text txtLanguage_Language;
	public Text txtLanguageEnglish_Language;
	public Text txtLanguageGerman_Language;
	public Text txtLanguageRussian_Language;
	public Text txtLanguageNorway_Language;
	public Text txtLanguageSpanish_Language;
	public Text txtLanguageItalia_Language;
	public Text txtLanguageFrench_Language;
	public Text txtLanguageDutch_Language;
	public Text txtLanguagePortuguese_Language;

	/// <summary>
	/// Scratch dictionary for the element being parsed; a new one is made per element and then kept
	/// in languages.
	/// </summary>
	Dictionary<string, string> languageEntry;
	List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
	/// <summary>
	/// Nothing in this class assigns it, so it stays 0 and the first language element in the XML is
	/// shown.
	/// </summary>
	int languageID;

	/// <summary>
	/// Shared out-parameter for lookups; TryGetValue sets it to null when a key is missing, so the
	/// ToUpper calls below throw for an absent entry.
	/// </summary>
	public string tempStr;
	public string remindtitleStr, remindscripbeStr, noconnectionStr, ratetitleStr, ratedescripbeStr;
	public string tempWin_Win, tempLose_Win;

	public string tempLanguage;
	/// <summary>
	/// Localized difficulty labels that other classes store and compare under the DifficultyLevel
	/// preference; a saved value matches only while the labels it was saved with are loaded.
	/// </summary>
	public string temp_txtEasy, temp_txtNormal, temp_txtHard;

	/// <summary>
	/// Filling the fields here, before any Start, matters because classes that read them in their
	/// own Awake depend on this component waking first.
	/// </summary>
	void Awake()
	{
		languageController = this;
		setLanguage ();
	}

	public void setLanguage()
	{
		//parse xml
		XmlDocument xmlDoc = new XmlDocument ();
		// With no resolver the parser fetches no external DTDs or entities; all content comes from
		// the asset text.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml (languageXml.text);
		XmlNodeList language = xmlDoc.GetElementsByTagName ("language");
		// GetElementsByTagName matches elements of that name at any depth in document order, which
		// fixes the index each language gets.
		foreach (XmlNode languageNode in language) 
		{
			XmlNodeList languageProperties = languageNode.ChildNodes;
			languageEntry = new Dictionary<string, string>();
			// Only the listed child names are kept and others are ignored; a name repeated inside
			// one element makes Dictionary.Add throw, ending setLanguage before any label is set.
			foreach (XmlNode x in languageProperties) {
				if(x.Name == "language")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageEnglish")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageGerman")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageRussian")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageNorway")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageSpanish")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageItalia")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageFrench")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguageDutch")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "nameLanguagePortuguese")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}						
				if(x.Name == "nameGame")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "play"){
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "continue"){
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "newGame"){
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "solve")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "back")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "exit")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "question")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "win")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "lose")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "languageGame")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "difficultyLevel"){
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "easy")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "normal")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "hard")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "remindtitle")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "remindscripbe")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "ratetitle")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "ratedescripbe")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
				if(x.Name == "noconnection")
				{
					languageEntry.Add(x.Name,x.InnerText);
				}
			}
			// Appended rather than replaced, so a second call adds the parsed languages again
			// after the first set; index 0 still refers to the first parse.
			languages.Add(languageEntry);
		}

		///// CHANGE Language for text /////
		//MainMenu
		languages [languageID].TryGetValue ("play", out tempStr);
		txtButtonPlay_Home.text = tempStr.ToUpper ();
		
		languages [languageID].TryGetValue ("continue", out tempStr);
		txtButtonContinue_Home.text = tempStr.ToUpper ();
		
		languages [languageID].TryGetValue ("nameGame", out tempStr);
		txtGameName_Home.text = tempStr;
		
		languages [languageID].TryGetValue ("languageGame", out tempStr);
		txtLanguage_Home.text = tempStr.ToUpper();

		languages [languageID].TryGetValue ("difficultyLevel", out tempStr);
		txtDifficulty_DifficultyLevel.text = tempStr;
		
		languages [languageID].TryGetValue ("easy", out tempStr);
		txtEasy_DifficultyLevel.text = tempStr;
		// Also serves as the default and comparison value for the saved DifficultyLevel
		// preference.
		temp_txtEasy = tempStr;
		
		languages [languageID].TryGetValue ("normal", out tempStr);
		txtNormal_DifficultyLevel.text = tempStr;
		temp_txtNormal = tempStr;
		
		languages [languageID].TryGetValue ("hard", out tempStr);
		txtHard_DifficultyLevel.text = tempStr;
		temp_txtHard = tempStr;

		//Play
		languages [languageID].TryGetValue ("question", out tempStr);
		txtQuestion_Play.text = tempStr;

		//Win
		languages [languageID].TryGetValue ("win", out tempWin_Win);

		// The win and lose texts only go to fields; no label is written from them here.
		languages [languageID].TryGetValue ("lose", out tempLose_Win);
		
		languages [languageID].TryGetValue ("newGame", out tempStr);
		txtButtonNextLevel_Win.text = tempStr.ToUpper();

		//Remind
		
		languages [languageID].TryGetValue ("remindtitle", out remindtitleStr);
		languages [languageID].TryGetValue ("remindscripbe", out remindscripbeStr);
		
		//Rate
		languages [languageID].TryGetValue ("ratetitle", out ratetitleStr);
		languages [languageID].TryGetValue ("ratedescripbe", out ratedescripbeStr);
		
		//Message
		languages [languageID].TryGetValue ("noconnection", out noconnectionStr);

		//MenuPause
		languages [languageID].TryGetValue ("solve", out tempStr);
		txtBtnSolve_MenuPause.text = tempStr.ToUpper();

		languages [languageID].TryGetValue ("back", out tempStr);
		txtBtnBack_MenuPause.text = tempStr.ToUpper();

		languages [languageID].TryGetValue ("exit", out tempStr);
		txtBtnExit_MenuPause.text = tempStr.ToUpper();

		//Language Chooses
		languages [languageID].TryGetValue ("language", out tempLanguage);

		// The language value read just above is what Keyboard compares with literal names such as
		// "English" or "Deutsch".
		languages [languageID].TryGetValue("languageGame",out tempStr);
		txtLanguage_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageEnglish",out tempStr);
		txtLanguageEnglish_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageGerman",out tempStr);
		txtLanguageGerman_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageRussian",out tempStr);
		txtLanguageRussian_Language.text = tempStr;
		
		languages [languageID].TryGetValue("nameLanguageNorway",out tempStr);
		txtLanguageNorway_Language.text = tempStr;
		
		languages [languageID].TryGetValue("nameLanguageSpanish",out tempStr);
		txtLanguageSpanish_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageItalia",out tempStr);
		txtLanguageItalia_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageFrench",out tempStr);
		txtLanguageFrench_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguageDutch",out tempStr);
		txtLanguageDutch_Language.text = tempStr;

		languages [languageID].TryGetValue("nameLanguagePortuguese",out tempStr);
		txtLanguagePortuguese_Language.text = tempStr;

	}

	/// <summary>
	/// float.TryParse writes 0 into v on failure, so the reassignment is what applies the default:
	/// "2.5" gives 2.5, "x" gives defaultValue. Parsing follows the current culture.
	/// </summary>
	float GetFloat(string stringValue,float defaultValue) //common used to get the float (if the string is missing or invalid, use the default value)
	{
		float v=defaultValue;
		if (!float.TryParse(stringValue,out v))
			v=defaultValue;
		return v;
	}

	/// <summary>
	/// Rewrites the question label from the same language entry setLanguage used, without parsing
	/// the XML again.
	/// </summary>
	public void resetQuestion_Play()
	{
		languages [languageID].TryGetValue ("question", out tempStr);
		txtQuestion_Play.text = tempStr;
	}
}
