// The level select screen: the saved level arrays (levelstardata_fifth) and 60 level buttons
// named "1" to "60" (level_fifth), pressed with `click levelScreen/Levels/<n> OnClick`.
using UnityEngine;

public static partial class Scenes
{
	static void LevelScreen()
	{
		Make.Sound();
		GameObject root = Make.Obj("levelScreen");
		root.AddComponent<levelstardata_fifth>();
		GameObject levels = Make.Obj("Levels", root);
		for (int i = 1; i <= 60; i++)
		{
			GameObject button = Make.Obj(i.ToString(), levels, -6 + (i - 1) % 10 * 1.3f, 3 - (i - 1) / 10 * 1.3f);
			button.AddComponent<BoxCollider>();
			button.AddComponent<UIButton>();
			button.AddComponent<level_fifth>();
		}
	}
}
