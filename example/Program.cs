// Plays the game from standard input, a line a frame: a button's name (title_enterButton,
// answer3_2, ...) taps it, `back` presses the Android back key, `wait N` lets N seconds pass.
using System;

Scene.Start();
Scene.Show();
string line;
while ((line = Console.ReadLine()) != null)
	Scene.Play(line);
