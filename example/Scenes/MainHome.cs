// The home screen.
using UnityEngine;

public static partial class Scenes
{
	static void MainHome()
	{
		Make.Sound();
	}
}
