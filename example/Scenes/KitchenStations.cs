// The kitchen's stations, under the customers' row: the food buttons and the three pots (left),
// the plate stack, plate slots and their locks (bottom), the toppings and candy bowls (left, on the
// counter), the fruit/salad station and bowl places (middle), the tea machines and the juice
// machine (right). The dishes they make are prefabs.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Builds the stations; gives boilingPot, foods, plateLocks, toppings, teaGenerator, fruits, vegetables, candy1_Bowl, candy2_Bowl.</summary>
	static GameObject[] Stations()
	{
		GameObject foods = Make.Obj("foods");
		GameObject food1 = Station("food1", foods, -6.8f, -2.2f);
		mainFoodtaping_fifth tap1 = food1.AddComponent<mainFoodtaping_fifth>();
		GameObject food2 = Station("food2", foods, -6.8f, -3.4f);
		mainFoodtaping_fifth tap2 = food2.AddComponent<mainFoodtaping_fifth>();
		tap1.food1_p = tap2.food1_p = FoodPrefab("food1_p");
		tap1.food2_p = tap2.food2_p = FoodPrefab("food2_p");

		GameObject boilingPot = Make.Obj("boilingPot", null, -3, -2.2f);
		for (int i = 1; i <= 3; i++)
		{
			GameObject pot = Station("pot" + i, boilingPot, i - 2, 0);
			pot.tag = "empty";
			PotTouch touch = pot.AddComponent<PotTouch>();
			touch.openDustbin = new Sprite("dustbin_open");
			touch.closeDustbin = new Sprite("dustbin_closed");
			touch.plate_img = new Sprite("plate_food");
			Make.Obj("place", pot, 0, 0.2f).AddComponent<SpriteRenderer>().sortingOrder = 3;
			Make.Obj("makingplace", pot, 0, 0.3f);
			Make.Obj("makingplacepasta", pot, 0, 0.35f);
			Make.Hidden("boiling_anim", pot);
			Make.Hidden("GreenLight", Make.Path(pot, "light"));
			Make.Obj("RedLight", pot.transform.Find("light").gameObject);
		}

		GameObject plateStack = Station("plateGenerator", null, -5.4f, -4.2f);
		plateStack.AddComponent<generate_Plates_fifth>().Plate_P = PlatePrefab();
		GameObject plates = Make.Obj("Plates_Parent", null, -3.6f, -4.2f);
		GameObject locks = Make.Obj("plateLocks", null, -3.6f, -4.2f);
		for (int i = 1; i <= 6; i++)
		{
			Make.Obj("plate" + i, plates, (i - 1) * 1.1f, 0).tag = "empty";
			Station("lock" + i, locks, (i - 1) * 1.1f, 0).AddComponent<LockAnimate>();
		}

		GameObject toppings = Make.Obj("toppings", null, -6.2f, -0.9f);
		GameObject toppingPrefab = Engine.Prefab(Station("topping_P", null, 0, 0));
		toppingPrefab.AddComponent<toppingFunctionality_fifth>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject topping = Make.Obj("topping" + i, toppings, (i - 1) * 1.1f, 0);
			topping.AddComponent<SpriteRenderer>().sprite = new Sprite("topping" + i);
			topping.AddComponent<Animation>();
			Station("lock", topping, 0, 0).AddComponent<LockAnimate>().gameObject.SetActive(false);
			mainToppings_fifth maker = topping.AddComponent<mainToppings_fifth>();
			maker.toppingImg = new Sprite("topping" + i + "_item");
			maker.topping_P = toppingPrefab;
		}

		GameObject candy1 = Make.Obj("candy1_Bowl", null, -2.6f, -0.9f);
		Station("candy1", candy1, 0, 0).AddComponent<candyFunctionality_fifth>();
		GameObject candy2 = Make.Obj("candy2_Bowl", null, -1.6f, -0.9f);
		Station("candy2", candy2, 0, 0).AddComponent<candyFunctionality_fifth>();

		GameObject fruits = Station("fruits", null, 0.2f, -0.9f);
		fruits.AddComponent<fruitSaladTaping_fifth>();
		GameObject vegetables = Station("vegetables", null, 1.4f, -0.9f);
		vegetables.AddComponent<fruitSaladTaping_fifth>();
		GameObject salad = Make.Obj("SaladData", null, 0.2f, -2.4f);
		for (int i = 1; i <= 3; i++)
			Make.Obj("place" + i, Make.Path(salad, "Places"), (i - 1) * 1.1f, 0).AddComponent<SpriteRenderer>().sortingOrder = 3;
		salad.AddComponent<generate_bowl_fifth>().bowl_p = BowlPrefab();

		GameObject teaGenerator = Make.Obj("teaGenerator", null, 3.8f, -2);
		GameObject tea = DrinkPrefab("tea_p"), juice = DrinkPrefab("juice_p");
		for (int i = 1; i <= 3; i++) DrinkPlace("tea_place" + i, teaGenerator, (i - 1) * 1.2f, 0, tea, juice);
		GameObject juiceMachine = Make.Obj("juiceMachine", teaGenerator, 1.2f, -1.6f);
		juiceMachine.AddComponent<Animation>();
		DrinkPlace("juice_place", juiceMachine, 0, 0, tea, juice);

		// The particle the tea machines' pouring effect drops (generateParticles on "tea_anim").
		GameObject particle = Engine.Prefab(Make.Obj("dp1"));
		particle.AddComponent<SpriteRenderer>();
		particle.AddComponent<destroy_particle>();
		Resources.Assets["dp1"] = particle;

		return new[] { boilingPot, foods, locks, toppings, teaGenerator, fruits, vegetables, candy1, candy2 };
	}

	/// <summary>A tappable station part: sprite, collider and the press animation.</summary>
	static GameObject Station(string name, GameObject parent, float x, float y)
	{
		GameObject station = Make.Tappable(name, parent, x, y);
		station.AddComponent<Animation>();
		return station;
	}

	static void DrinkPlace(string name, GameObject parent, float x, float y, GameObject tea, GameObject juice)
	{
		GameObject place = Station(name, parent, x, y);
		place.tag = "empty";
		Make.Hidden("tea_anim", place, 0, 0.6f).AddComponent<generateParticles>();
		Make.Hidden("bubble", place, 0, 0.9f);
		Make.Obj("place", place, 0, -0.1f).AddComponent<SpriteRenderer>().sortingOrder = 4;
		coffee_tea_generate_fifth machine = place.AddComponent<coffee_tea_generate_fifth>();
		machine.tea1_p = tea;
		machine.juice_p = juice;
	}

	/// <summary>The pot's dish (renamed food1 or food2 when placed): cooks, burns, goes to a plate or the dustbin.</summary>
	static GameObject FoodPrefab(string name)
	{
		GameObject food = Engine.Prefab(Station(name, null, 0, 0));
		food.AddComponent<Animator>().enabled = false;
		Make.Hidden("makingSmoke", food);
		Make.Hidden("burnSmoke", food);
		mainfood_making_fifth making = food.AddComponent<mainfood_making_fifth>();
		making.readyImg = new Sprite(name + "_ready");
		making.burnImg = new Sprite(name + "_burnt");
		making.plate_img = new Sprite("plate_food");
		making.openDustbin = new Sprite("dustbin_open");
		making.closeDustbin = new Sprite("dustbin_closed");
		return food;
	}

	/// <summary>A plate on its slot: child 0 is the dish it holds (hidden, tagged "empty" until a dish lands); a tap serves it, a double tap bins it.</summary>
	static GameObject PlatePrefab()
	{
		GameObject plate = Engine.Prefab(Station("Plate_P", null, 0, 0));
		GameObject dish = Make.Hidden("dish", plate, 0, 0.1f);
		dish.tag = "empty";
		dish.AddComponent<SpriteRenderer>().sortingOrder = 5;
		plateFunctionality_fifth functionality = plate.AddComponent<plateFunctionality_fifth>();
		functionality.openDustbin = new Sprite("dustbin_open");
		functionality.closeDustbin = new Sprite("dustbin_closed");
		return plate;
	}

	/// <summary>A cup on a drink machine (renamed "juice" on a tea machine, "tea" on the juice machine).</summary>
	static GameObject DrinkPrefab(string name)
	{
		GameObject drink = Engine.Prefab(Station(name, null, 0, 0));
		drink.AddComponent<AudioSource>();
		Make.Obj("filling_anim", drink).AddComponent<SpriteRenderer>().gameObject.AddComponent<Animator>();
		Make.Obj("upper", drink).AddComponent<SpriteRenderer>();
		drinksFunctionality_fifth functionality = drink.AddComponent<drinksFunctionality_fifth>();
		functionality.teaFill = new Sprite(name + "_full");
		functionality.openDustbin = new Sprite("dustbin_open");
		functionality.closeDustbin = new Sprite("dustbin_closed");
		return drink;
	}

	/// <summary>A bowl on a fruit/salad place: it makes "fruit" or "salad" once started.</summary>
	static GameObject BowlPrefab()
	{
		GameObject bowl = Engine.Prefab(Station("bowl_p", null, 0, 0));
		bowl.AddComponent<AudioSource>();
		GameObject anim = Make.Hidden("anim", bowl);
		anim.AddComponent<SpriteRenderer>();
		anim.AddComponent<Animator>().enabled = false;
		fruitSaladFunctionality_fifth functionality = bowl.AddComponent<fruitSaladFunctionality_fifth>();
		functionality.finalImgFruit = new Sprite("fruit_ready");
		functionality.finalImgSalad = new Sprite("salad_ready");
		functionality.openDustbin = new Sprite("dustbin_open");
		functionality.closeDustbin = new Sprite("dustbin_closed");
		return bowl;
	}
}
