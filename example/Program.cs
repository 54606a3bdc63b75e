// The start: does the engine's part for the game's scripts (see Scene). It loads the scene, then reads
// one button handler name a line (ButtonPlayGame, ButtonDifficultyLevel, btnKey3, keyA, ...), calls it
// as a Button's On Click would, and prints what the screen shows. It ends at the end of its input.
using System;
using UnityEngine;

Scene scene = new Scene().Start();
Console.Write(scene.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
	line = line.Trim();
	if (line == "")
		continue;
	MonoBehaviour.RunFrame();
	Console.WriteLine("> " + line);
	if (scene.Press(line))
		Console.Write(scene.Screen());
	else
		Console.WriteLine("No button calls " + line + "; skipped.");
}
