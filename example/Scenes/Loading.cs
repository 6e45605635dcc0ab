// The first scene: the loading overlay, which stays for the whole run and loads main_home.
using UnityEngine;

public static partial class Scenes
{
	static void Loading()
	{
		GameObject root = Make.Obj("Loading");
		LoadingScript loading = root.AddComponent<LoadingScript>();
		loading.BgPage = Make.Sprite2D("Bg", root).gameObject;
		loading.LoadingPage = Make.Obj("LoadingPage", root);
		Make.Sprite2D("Splash", loading.LoadingPage);
		loading.LoadingBarFill = Make.Sprite2D("LoadingBarFill", loading.LoadingPage).gameObject;
		loading.LoadingLabel = Make.Label("LoadingLabel", loading.LoadingPage);
		loading.LoadingLabelSecond = Make.Label("LoadingLabelSecond", loading.LoadingPage);
	}
}
