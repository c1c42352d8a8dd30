// The start: loads the first scene, then runs one typed command a line until the input ends or the game quits.
using UnityEngine;

Game.Start();
Game.Show();
for (string line; !Engine.HasQuit && (line = Console.ReadLine()) != null; )
{
	try
	{
		Game.Command(line);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
	Game.Show();
}
