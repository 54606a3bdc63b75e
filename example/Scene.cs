// The engine's part for the example and the tests, in place of Unity's scene: builds the scene's
// objects, wires the scripts' public fields by their names as the editor does, runs Awake then Start,
// presses buttons by their handlers' names and tells what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	// Each path is a chain of objects from a panel down. Names tell the component: btn a Button,
	// txt a Text, choose an Image, sound an AudioSource; key1 to key10 carry the tag "Key".
	static readonly string[] layout = new[]
	{
		"panelHome/txtGameName_Home", "panelHome/btnPlay/txtButtonPlay_Home", "panelHome/btnContinue/txtButtonContinue_Home",
		"panelHome/btnDifficultyLevel/txtDifficulty_Home", "panelHome/btnLanguage/txtLanguage_Home",
		"panelHome/btnShare", "panelHome/btnRate", "panelHome/btnMoreGame",
		"panelPlay/txtQuestion_Play", "panelPlay/AllKeyInput",
		"panelDifficultyLevel/txtDifficulty_DifficultyLevel", "panelDifficultyLevel/btnEasy/txtEasy_DifficultyLevel",
		"panelDifficultyLevel/btnEasy/chooseEasy", "panelDifficultyLevel/btnNormal/txtNormal_DifficultyLevel",
		"panelDifficultyLevel/btnNormal/chooseNormal", "panelDifficultyLevel/btnHard/txtHard_DifficultyLevel",
		"panelDifficultyLevel/btnHard/chooseHard", "panelDifficultyLevel/btnClose",
		"panelLanguage/txtLanguage_Language", "panelLanguage/txtLanguageEnglish_Language", "panelLanguage/txtLanguageGerman_Language",
		"panelLanguage/txtLanguageRussian_Language", "panelLanguage/txtLanguageNorway_Language", "panelLanguage/txtLanguageSpanish_Language",
		"panelLanguage/txtLanguageItalia_Language", "panelLanguage/txtLanguageFrench_Language", "panelLanguage/txtLanguageDutch_Language",
		"panelLanguage/txtLanguagePortuguese_Language",
		"panelWin/txtWin_Win", "panelWin/btnNextLevel/txtButtonNextLevel_Win",
		"panelPause/btnSolve/txtBtnSolve_MenuPause", "panelPause/btnBack/txtBtnBack_MenuPause", "panelPause/btnExit/txtBtnExit_MenuPause",
		"soundButton",
	};

	static readonly List<GameObject> loaded = new List<GameObject>();
	readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	readonly List<GameObject> panels = new List<GameObject>();
	readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();
	public readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public Scene()
	{
		// Loading a scene ends the last one.
		loaded.ForEach(UnityEngine.Object.Destroy);
		loaded.Clear();
		IEnumerable<string> keys = Enumerable.Range(1, 10).Select(k => "panelPlay/keyInput/key" + k + "/txtKey" + k);
		foreach (string path in layout.Concat(keys))
		{
			GameObject parent = null;
			foreach (string name in path.Split('/'))
			{
				parent = objects.TryGetValue(name, out GameObject found) ? found : Add(name, parent);
			}
		}
		GameObject controllers = Add("Controllers", null);
		// LanguageController first, so that its Awake runs before the others read its labels.
		behaviours.Add(controllers.AddComponent<LanguageController>());
		behaviours.Add(controllers.AddComponent<GameController>());
		behaviours.Add(controllers.AddComponent<MenuHome>());
		behaviours.Add(controllers.AddComponent<MenuDifficulty>());
		behaviours.Add(controllers.AddComponent<MenuPlay>());
		behaviours.Add(controllers.AddComponent<Keyboard>());
		behaviours.Add(controllers.AddComponent<TileController>());
		behaviours.Add(controllers.AddComponent<CrosswordsAlgorithm>());
		behaviours.Add(controllers.AddComponent<SoundController>());
		behaviours.Add(controllers.AddComponent<GameServices>());

		foreach (string sprite in new[] { "iconChooseYes", "iconChooseNo", "btnSoundON", "btnSoundOFF" })
		{
			assets[sprite] = new Sprite { name = sprite };
		}
		assets["languageXml"] = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Language.xml")));
		assets["wordsXml"] = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Words.xml")));
		foreach (MonoBehaviour behaviour in behaviours)
		{
			foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.FieldType == typeof(GameObject) && objects.ContainsKey(field.Name))
					field.SetValue(behaviour, objects[field.Name]);
				else if (typeof(Component).IsAssignableFrom(field.FieldType) && objects.ContainsKey(field.Name))
					field.SetValue(behaviour, typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(field.FieldType).Invoke(objects[field.Name], null));
				else if (assets.ContainsKey(field.Name))
					field.SetValue(behaviour, assets[field.Name]);
			}
		}
		// Placeholder store and share addresses: they name no real product.
		GameController game = controllers.GetComponent<GameController>();
		game.androidAppUrlQuick = "market://details?id=com.example.wordcrossword";
		game.iOSAppUrl = "https://apps.apple.com/app/id0000000000";
		game.androidMoreAppUrl = "market://search?q=pub:Example";
		game.iOSMoreAppUrl = "https://apps.apple.com/developer/id0000000000";
		controllers.GetComponent<GameServices>().shareUrl = "https://share.example.com/?url=";
		panels.ForEach(panel => panel.SetActive(panel.name == "panelHome"));
	}

	GameObject Add(string name, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		obj.transform.SetParent(parent?.transform);
		if (name.StartsWith("btn")) obj.AddComponent<Button>();
		if (name.StartsWith("txt")) obj.AddComponent<Text>();
		if (name.StartsWith("choose")) obj.AddComponent<Image>();
		if (name.StartsWith("sound")) obj.AddComponent<AudioSource>();
		if (name.StartsWith("panel")) panels.Add(obj);
		if (name.StartsWith("key") && parent.name == "keyInput") obj.tag = "Key";
		objects[name] = obj;
		loaded.Add(obj);
		return obj;
	}

	public GameObject this[string name] => objects[name];

	/// <summary>
	/// Runs every Awake, then every Start, as Unity does when it loads the scene.
	/// </summary>
	public Scene Start()
	{
		foreach (string step in new[] { "Awake", "Start" })
		{
			foreach (MonoBehaviour behaviour in behaviours)
			{
				behaviour.GetType().GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
			}
		}
		return this;
	}

	/// <summary>
	/// Calls the handler of that name, as a Button's On Click does; false when no script has one.
	/// </summary>
	public bool Press(string handler)
	{
		foreach (MonoBehaviour behaviour in behaviours)
		{
			MethodInfo method = behaviour.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (method != null)
			{
				method.Invoke(behaviour, null);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The active panels with what they hold and, on the play screen, the keys and the board.
	/// </summary>
	public string Screen()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject panel in panels.Where(p => p.activeSelf))
		{
			screen.AppendLine("== " + panel.name + " ==");
			Describe(panel.transform, screen);
			if (panel.name != "panelPlay")
				continue;
			char[,] tiles = TileController.tileController.tiles;
			for (int y = 0; y < tiles.GetLength(1); y++)
			{
				screen.Append("  ");
				for (int x = 0; x < tiles.GetLength(0); x++)
				{
					screen.Append(tiles[x, y] == '\0' ? " ." : tiles[x, y] == ' ' ? " _" : " " + tiles[x, y]);
				}
				screen.AppendLine();
			}
		}
		return screen.ToString();
	}

	static void Describe(Transform parent, StringBuilder screen)
	{
		foreach (Transform child in parent)
		{
			GameObject obj = child.gameObject;
			if (!obj.activeSelf)
				continue;
			if (obj.name == "keyInput")
			{
				IEnumerable<string> labels = child.Cast<Transform>().Select(key => "[" + key.gameObject.GetComponentInChildren<Text>().text.PadLeft(1) + "]");
				screen.AppendLine("  keys (btnKey1..btnKey10): " + string.Join(" ", labels));
				continue;
			}
			if (obj.name == "AllKeyInput")
				screen.AppendLine("  keys: keyA .. keyZ");
			Text text = obj.GetComponent<Text>();
			Image image = obj.GetComponent<Image>();
			Button button = obj.GetComponent<Button>();
			if (text != null)
				screen.AppendLine("  " + obj.name + ": " + text.text);
			if (image != null)
				screen.AppendLine("  " + obj.name + ": " + image.sprite.name);
			if (button != null && !button.interactable)
				screen.AppendLine("  " + obj.name + " (disabled)");
			Describe(child, screen);
		}
	}
}
