using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static instances and PlayerPrefs is one store: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HomeTests
{
	/// <summary>
	/// Loads the scene as the start does; a fresh install unless keepPrefs.
	/// </summary>
	public static Scene Load(bool keepPrefs = false)
	{
		if (!keepPrefs)
			PlayerPrefs.DeleteAll();
		return new Scene().Start();
	}

	public static string Label(Scene scene, string name) => scene[name].GetComponent<Text>().text;

	static string OpenedBy(Scene scene, string handler)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		scene.Press(handler);
		// The original writer is put back before reading, so output of later presses and tests
		// reaches the real console again.
		Console.SetOut(console);
		return output.ToString().Trim();
	}

	[Fact]
	public void Start_FillsEnglishLabels_AndShowsSavedDifficulty()
	{
		Scene scene = Load();
		foreach (FieldInfo field in typeof(LanguageController).GetFields())
		{
			// txtWin_Win is skipped; TileController.processTile fills it from tempWin_Win when the
			// last word is solved.
			if (field.FieldType == typeof(Text) && field.Name != "txtWin_Win")
				Assert.NotEqual("", ((Text)field.GetValue(LanguageController.languageController)).text);
		}
		Assert.Equal("PLAY", Label(scene, "txtButtonPlay_Home"));
		Assert.Equal("Question:", Label(scene, "txtQuestion_Play"));
		Assert.Equal("EASY", Label(scene, "txtDifficulty_Home"));

		// The stored value is set directly, then the second load keeps it, so this checks that
		// start reads the saved difficulty rather than the default EASY.
		PlayerPrefs.SetString("DifficultyLevel", "Normal");
		Assert.Equal("NORMAL", Label(Load(keepPrefs: true), "txtDifficulty_Home"));
	}

	[Fact]
	public void Difficulty_StoresChoice_AndMarksItWhenReopened()
	{
		Scene scene = Load();
		scene.Press("ButtonDifficultyLevel");
		Assert.True(scene["panelDifficultyLevel"].activeSelf);
		Assert.Equal("iconChooseYes", scene["chooseEasy"].GetComponent<Image>().sprite.name);
		// The chosen level's button is expected to be disabled, so only the other levels can be
		// picked.
		Assert.False(scene["btnEasy"].GetComponent<Button>().interactable);

		scene.Press("ButtonNormal");
		Assert.False(scene["panelDifficultyLevel"].activeSelf);
		Assert.Equal("NORMAL", Label(scene, "txtDifficulty_Home"));

		scene.Press("ButtonDifficultyLevel");
		Assert.Equal("iconChooseNo", scene["chooseEasy"].GetComponent<Image>().sprite.name);
		Assert.Equal("iconChooseYes", scene["chooseNormal"].GetComponent<Image>().sprite.name);
		Assert.True(scene["btnEasy"].GetComponent<Button>().interactable);
		Assert.False(scene["btnNormal"].GetComponent<Button>().interactable);

		scene.Press("ButtonClose");
		Assert.False(scene["panelDifficultyLevel"].activeSelf);
		Assert.Equal("NORMAL", Label(scene, "txtDifficulty_Home"));
	}

	[Fact]
	public void Language_ShowsLanguageNames()
	{
		Scene scene = Load();
		scene.Press("ButtonLanguage");
		Assert.True(scene["panelLanguage"].activeSelf);
		Assert.Equal("Deutsch", Label(scene, "txtLanguageGerman_Language"));
	}

	[Fact]
	public void RateAndMoreGames_OpenTheStoreAddresses()
	{
		Scene scene = Load();
		Assert.Equal("Opens " + GameController.gamecontroller.androidAppUrlQuick, OpenedBy(scene, "ButtonRate"));
		Assert.Equal("Opens " + GameController.gamecontroller.androidMoreAppUrl, OpenedBy(scene, "ButtonMoreGame"));
	}

	[Fact]
	public void Share_OpensTheShareAddressOfTheStoreLink()
	{
		Scene scene = Load();
		string link = Uri.EscapeDataString(GameController.gamecontroller.androidAppUrlQuick);
		Assert.Equal("Opens " + GameServices.gameservices.shareUrl + link, OpenedBy(scene, "ButtonShare"));
	}
}
