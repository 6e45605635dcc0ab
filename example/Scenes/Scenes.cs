// The scenes the example builds, by name; the first one is where the game starts.
using System;

public static partial class Scenes
{
	public static readonly string[] Names = { "loading", "main_home", "levelScreen_fifth", "store_fifth", "gamePlay_fifth", "otherKitchen" };

	public static void Build(string name)
	{
		switch (name)
		{
			case "loading": Loading(); break;
			case "main_home": MainHome(); break;
			case "otherKitchen": OtherKitchen(); break;
			case "store_fifth": Store(); break;
			case "levelScreen_fifth": LevelScreen(); break;
			case "gamePlay_fifth": Kitchen(); break;
			default: throw new ArgumentException("no scene " + name);
		}
	}
}
