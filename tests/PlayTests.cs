/*
 * Plays crosswords through the scene: Play starts from a fresh install, optionally picks a
 * difficulty through its panel, and presses ButtonPlayGame, while Crossword and Board give the
 * built words and the board's chars. TypeWord presses keys only for tiles still empty, since
 * letters of crossing solved words are already placed, and uses Z as the wrong letter unless the
 * answer's letter is Z. The tests cover the key labels of each difficulty, filling and checking
 * words, the win panel, saving and continuing, and, over fifty random builds, how words cross.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
	static CrosswordsAlgorithm Crossword => CrosswordsAlgorithm.crosswordsAlgorithm;
	static TileController Board => TileController.tileController;

	static Scene Play(string difficultyButton = null)
	{
		Scene scene = HomeTests.Load();
		if (difficultyButton != null)
		{
			scene.Press("ButtonDifficultyLevel");
			scene.Press(difficultyButton);
		}
		scene.Press("ButtonPlayGame");
		return scene;
	}

	/// <summary>
	/// Word tiles are shifted so the board's top left is 0,0, so their positions index the board
	/// array directly.
	/// </summary>
	static char Tile(ListTileInput tile) => Board.tiles[tile.posX, tile.posY];

	static string[] KeyLabels(Scene scene) => Enumerable.Range(1, 10).Select(k => HomeTests.Label(scene, "txtKey" + k)).ToArray();

	/// <summary>
	/// Types the current word into its empty tiles with the full keyboard's keys, or a wrong letter in each.
	/// </summary>
	static void TypeWord(Scene scene, bool right = true)
	{
		string answer = Crossword.answers[Board.wordCurrent];
		List<ListTileInput> tiles = Crossword.wordTiles[Board.wordCurrent];
		for (int i = 0; i < answer.Length; i++)
		{
			// A tile already holding a crossing word's letter is skipped; a key pressed for it
			// would land in the word's next empty tile instead, since processTile fills the first
			// empty one.
			if (Tile(tiles[i]) == ' ')
				Assert.True(scene.Press("key" + (right ? answer[i] : answer[i] == 'Z' ? 'Y' : 'Z')));
		}
	}

	[Fact]
	public void Play_ShowsNewCrosswordWithItsFirstQuestion()
	{
		Scene scene = Play();
		Assert.False(scene["panelHome"].activeSelf);
		Assert.True(scene["panelPlay"].activeSelf);
		Assert.True(Crossword.answers.Count > 1);
		Assert.Equal("Question: " + Crossword.questions[0], HomeTests.Label(scene, "txtQuestion_Play"));
		Assert.All(Crossword.wordTiles.SelectMany(tiles => tiles), tile => Assert.Equal(' ', Tile(tile)));
	}

	[Fact]
	public void Easy_PutsTheWordsLettersOnTheFirstKeys_AndABlankKeyDoesNothing()
	{
		Scene scene = Play();
		string answer = Crossword.answers[0];
		string[] labels = KeyLabels(scene);
		// Sorting both sides compares the letters regardless of key order: the first answer.Length
		// keys must hold exactly the answer's letters.
		Assert.Equal(answer.OrderBy(c => c), string.Concat(labels.Take(answer.Length)).OrderBy(c => c));
		Assert.All(labels.Skip(answer.Length), label => Assert.Equal("", label));

		// Here btnKey10 is taken as blank; pressing it must neither play the sound nor fill the
		// first tile.
		scene.Press("btnKey10");
		Assert.False(scene["soundButton"].GetComponent<AudioSource>().isPlaying);
		Assert.Equal(' ', Tile(Crossword.wordTiles[0][0]));
	}

	[Fact]
	public void Normal_LabelsAllTenKeys_WithTheWordsLettersAmongThem()
	{
		Scene scene = Play("ButtonNormal");
		List<string> labels = KeyLabels(scene).ToList();
		Assert.All(labels, label => Assert.Matches("^[A-Z]$", label));
		// Removing each letter once checks repeated letters too: a word with two E's needs two E
		// keys.
		foreach (char letter in Crossword.answers[0])
			Assert.True(labels.Remove(letter.ToString()));
	}

	[Fact]
	public void Hard_ShowsTheFullKeyboard_WhoseKeysTypeTheirLetters()
	{
		Scene scene = Play("ButtonHard");
		Assert.True(scene["AllKeyInput"].activeSelf);
		Assert.False(scene["keyInput"].activeSelf);
		char first = Crossword.answers[0][0];
		scene.Press("key" + first);
		Assert.Equal(first, Tile(Crossword.wordTiles[0][0]));
	}

	[Fact]
	public void Typing_FillsTiles_MovesOnAfterARightWord_AndClearsAWrongOne()
	{
		Scene scene = Play();
		scene.Press("key" + Crossword.answers[0][0]);
		Assert.True(scene["soundButton"].GetComponent<AudioSource>().isPlaying);
		Assert.Equal(Crossword.answers[0][0], Tile(Crossword.wordTiles[0][0]));
		TypeWord(scene);
		Assert.True(Crossword.solved[0]);
		// showWord takes the first unsolved word, which is 1 once word 0 is solved.
		Assert.Equal(1, Board.wordCurrent);
		Assert.Equal("Question: " + Crossword.questions[1], HomeTests.Label(scene, "txtQuestion_Play"));

		// The second word crosses the first, whose letter stays when the wrong word is cleared.
		TypeWord(scene, right: false);
		Assert.False(Crossword.solved[1]);
		List<ListTileInput> second = Crossword.wordTiles[1];
		// Word 1 was placed when only word 0 existed, so it crosses it in exactly one cell; after
		// createTiles clears the wrong try, only that cell keeps a letter.
		Assert.Equal(second.Count - 1, second.Count(tile => Tile(tile) == ' '));
		Assert.Contains(second, tile => Crossword.wordTiles[0].Any(t => t.posX == tile.posX && t.posY == tile.posY) && Tile(tile) != ' ');
	}

	[Fact]
	public void Win_ShowsTheWinPanelAfterTheLastWord()
	{
		Scene scene = Play();
		// processTile turns stageOfKeyboard off when it shows the win panel, so either condition
		// ends the loop.
		while (Board.stageOfKeyboard && !scene["panelWin"].activeSelf)
			TypeWord(scene);
		Assert.True(scene["panelWin"].activeSelf);
		Assert.False(Board.stageOfKeyboard);
		Assert.Equal("You solved the crossword!", HomeTests.Label(scene, "txtWin_Win"));

		// A finished crossword leaves nothing to continue.
		HomeTests.Load(keepPrefs: true).Press("ButtonContinue");
		// The last word's SaveGame deleted the save, so whatever Continue opens has no solved
		// word.
		Assert.DoesNotContain(true, Crossword.solved);
	}

	[Fact]
	public void Continue_OpensTheSavedCrossword_UntilANewGameReplacesIt()
	{
		Scene scene = Play();
		TypeWord(scene);
		List<string> answers = Crossword.answers.ToList();

		scene = HomeTests.Load(keepPrefs: true);
		scene.Press("ButtonContinue");
		Assert.True(scene["panelPlay"].activeSelf);
		Assert.Equal(answers, Crossword.answers);
		// Only the first word was typed, so the save restores word 0 as solved and word 1 as not.
		Assert.Equal(new[] { true, false }, Crossword.solved.Take(2));
		// createTiles fills solved words from their answers, so word 0's tiles read back as its
		// answer.
		Assert.Equal(answers[0], string.Concat(Crossword.wordTiles[0].Select(Tile)));
		Assert.Equal(1, Board.wordCurrent);

		HomeTests.Load(keepPrefs: true).Press("ButtonPlayGame");
		HomeTests.Load(keepPrefs: true).Press("ButtonContinue");
		Assert.True(Crossword.answers.Count > 1);
		Assert.DoesNotContain(true, Crossword.solved);
	}

	[Fact]
	public void Crossword_EachWordCrossesAnEarlierOne_AndEachCrossingHoldsOneLetter()
	{
		HomeTests.Load();
		// Fifty builds, since OpenData shuffles the words at random and one build could miss a bad
		// placement.
		for (int build = 0; build < 50; build++)
		{
			Crossword.OpenData();
			Dictionary<(int, int), char> letters = new Dictionary<(int, int), char>();
			for (int w = 0; w < Crossword.answers.Count; w++)
			{
				int crossings = 0;
				for (int i = 0; i < Crossword.answers[w].Length; i++)
				{
					(int, int) cell = (Crossword.wordTiles[w][i].posX, Crossword.wordTiles[w][i].posY);
					// A cell already taken by an earlier word is a crossing and must hold the same
					// letter.
					if (letters.TryGetValue(cell, out char letter))
					{
						Assert.Equal(letter, Crossword.answers[w][i]);
						crossings++;
					}
					letters[cell] = Crossword.answers[w][i];
				}
				// Every word after the first must cross an earlier one, as PlaceCrossing lays it.
				Assert.True(w == 0 || crossings > 0);
			}
		}
	}
}
