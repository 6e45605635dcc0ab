// The other kitchen's small scene: its dessert shop (InGamePuddingBuy, opened and used through
// button presses on "PuddingShop"), its price table (itemPrices) and the small effects: a locked
// item (LockAnimate), four particles taking turns (ParticleOnOff), the coffee, tea and beer
// streams (generateParticles, copies of the "dp"/"dp1" prefabs with destroy_particle), the camera
// fitted to the background (cam2Set) and a double-tap guarded button (DoubleClick).
using UnityEngine;

public static partial class Scenes
{
	static void OtherKitchen()
	{
		Make.Sound();
		Make.Obj("itemPrices").AddComponent<itemPrices>();

		GameObject shop = Make.Obj("PuddingBuy_inGame");
		foreach (string item in new[] { "buy cupcake", "buy gugiya", "buy cake", "buy corn", "buy sandwitch" })
		{
			GameObject row = Make.Path(shop, "prompt2/Page_2/" + item);
			Make.Obj("Bar", row);
			Make.Label("BadgeLabel", Make.Hidden("Badge", row));
			Make.Hidden("No_coinAnim", row);
		}
		InGamePuddingBuy buy = Make.Obj("PuddingShop").AddComponent<InGamePuddingBuy>();
		buy.pausePrompt = Make.Hidden("PausePrompt");
		buy.black_bg = Make.Hidden("black_bg");

		GameObject locked = Make.Tappable("lockedItem");
		locked.AddComponent<Animation>();
		locked.AddComponent<LockAnimate>();

		GameObject particles = Make.Obj("ParticleOnOff");
		GameObject[] four = new GameObject[4];
		for (int i = 0; i < 4; i++) four[i] = Make.Obj("Particle" + (i + 1), particles);
		particles.AddComponent<ParticleOnOff>().Particles = four;

		foreach (string drop in new[] { "dp", "dp1" })
		{
			GameObject prefab = Engine.Prefab(Make.Obj(drop));
			prefab.AddComponent<SpriteRenderer>().sprite = new Sprite(drop);
			prefab.AddComponent<destroy_particle>();
			Resources.Assets[drop] = prefab;
		}
		Make.Obj("coffeeFalling", null, -2, 1).AddComponent<generateParticles>();
		Make.Obj("tea_anim", null, 0, 1).AddComponent<generateParticles>();
		Make.Obj("beer_anim", null, 2, 1).AddComponent<generateParticles>();

		SpriteRenderer background = Make.Obj("background").AddComponent<SpriteRenderer>();
		background.sprite = new Sprite("background") { size = new Vector2(19.2f, 10.8f) };
		GameObject cam = Make.Obj("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<cam2Set>().spriteToFitTo = background;

		Make.Obj("DoubleClickButton").AddComponent<DoubleClick>();
	}
}
