/*
 * Builds each scene's objects in code, for the engine to call with a scene name: Host.Start hands
 * Make to Engine as its SceneMaker, and Make sends each known name to one builder. The builders
 * share small helpers that place named, tagged objects under a parent, add clickable sprites that
 * Host.Click aims at, add screen controls that Host.Touch presses, add 2D colliders and register
 * templates with Engine.Prefab. Each builder then fills the scripts' public fields with the
 * objects it made, so the scripts find their children, arrays and slots in the layout and order
 * they index them by.
 */
using System;
using UnityEngine;

/// <summary>
/// Makes each scene's objects as the engine would load them from the game's scenes: only the
/// components and fields the scripts look up, with blank placeholders for art and sound.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Ground objects go on this layer, and Hero sets the hero's ground mask to 1 &lt;&lt; 8 = 256,
	/// so the ground check only meets them.
	/// </summary>
	public const int GroundLayer = 8;
	/// <summary>
	/// Sets the SwipeControl maximum to 7, gives LevelSelect four groups of 2 and eight icons, and
	/// makes Missions build eight templates; the mission type table must keep one row per level.
	/// </summary>
	public const int Levels = 8;

	public static bool Make(string name)
	{
		switch (name)
		{
		case "intro": Intro(); return true;
		case "main_menu": MainMenu(); return true;
		case "main_level": LevelChoice(); return true;
		// All four stage names build the same Stage.
		case "stage1": case "stagedark": case "stageunderwater": case "stageforest": Stage(); return true;
		case "tutorial": Tutorial(); return true;
		case "loading": Loading(); return true;
		}
		// Any other name returns false without making an object.
		return false;
	}

	#region helpers
	static GameObject Obj(string name, GameObject parent, float x, float y, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		// Without a parent, the object stays at the root, and its local position is its world
		// position.
		if (parent != null)
			go.transform.parent = parent.transform;
		// Z is always 0 here, so callers that need depth set localPosition again afterwards, as
		// MainCamera and the menu's food text do.
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// Host.Click, Touch and InView skip inactive objects, so a hidden object can't be pressed
		// or reported until a script activates it.
		go.SetActive(false);
		return go;
	}

	static TextMesh Text(string name, GameObject parent, float x, float y, string text = "")
	{
		TextMesh t = Obj(name, parent, x, y).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	/// <summary>A clickable object: a sprite with a box the click ray can hit.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<SpriteRenderer>().sprite = Sprite(name);
		// The box center is left at the object's origin, which is the point Host.Click projects to
		// the screen and presses.
		go.AddComponent<BoxCollider>().size = new Vector3(1.8f, 0.8f, 1f);
		return go;
	}

	/// <summary>A touch control: a screen-space texture at the given screen fractions.</summary>
	static GameObject Control(string name, GameObject parent, float fx, float fy)
	{
		// For a control, x and y are screen fractions: Host.Touch presses at x × Screen.width plus
		// the inset's middle. For example, bjump at 0.08 on a 1000-pixel-wide screen is touched at
		// x 80.
		GameObject go = Obj(name, parent, fx, fy);
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.texture = new Texture2D { name = name };
		// An inset of -50, -50, 100, 100 centers a 100-pixel square on the point, so the offset
		// r.x + r.width / 2 that Touch adds is 0.
		texture.pixelInset = new Rect(-50, -50, 100, 100);
		return go;
	}

	static T Box<T>(GameObject go, float w, float h, float cx, float cy, bool trigger = true) where T : Collider2D, new()
	{
		T c = go.AddComponent<T>();
		c.isTrigger = trigger;
		c.center = new Vector2(cx, cy);
		// Only the branch for the actual collider type sets its shape. A circle takes w / 2 as its
		// radius and ignores h: w 0.6 gives a radius of 0.3.
		if (c is BoxCollider2D)
			(c as BoxCollider2D).size = new Vector2(w, h);
		if (c is PolygonCollider2D)
			(c as PolygonCollider2D).size = new Vector2(w, h);
		if (c is CircleCollider2D)
			(c as CircleCollider2D).radius = w / 2f;
		return c;
	}

	static Rigidbody2D Body(GameObject go, float gravityScale)
	{
		// A gravity scale of 0 keeps a body from falling. Only the hero (12) and the tutorial
		// obstacles (1) fall.
		Rigidbody2D body = go.AddComponent<Rigidbody2D>();
		body.gravityScale = gravityScale;
		return body;
	}

	static Camera MainCamera(GameObject parent, float x, float y, float z)
	{
		GameObject go = Obj("Main Camera", parent, x, y, "MainCamera");
		// The camera's z is set after Obj has placed it at z 0. The menus use -30, and the hero's
		// camera sits at -10 relative to the hero.
		go.transform.localPosition = new Vector3(x, y, z);
		return go.AddComponent<Camera>();
	}

	static Sprite Sprite(string name) { return new Sprite { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static T[] Many<T>(int count, Func<int, T> make)
	{
		T[] made = new T[count];
		// The make delegate runs once per index in ascending order, so the objects are created,
		// and become siblings, in index order.
		for (int i = 0; i < count; i++)
			made[i] = make(i);
		return made;
	}

	static GameObject Prefab(GameObject go)
	{
		// Hands the object to Engine.Prefab as a template and returns that same object, so the
		// builders can keep adding components to it.
		Engine.Prefab(go);
		return go;
	}

	/// <summary>Ground whose top is at y 0, on the object given (a piece of the run) or a new one.</summary>
	static GameObject Ground(GameObject piece, float x, float width)
	{
		// When a piece is given, the collider goes on the piece itself and x is ignored; otherwise
		// a new root object stands at x.
		GameObject ground = piece ?? Obj("ground", null, x, 0);
		ground.tag = "Terrain";
		ground.layer = GroundLayer;
		// A solid box 4 deep, centered at y -2, spans y -4 to 0. The width is centered on the
		// object, so Ground(null, 5, 30) covers x -10 to 20.
		Box<BoxCollider2D>(ground, width, 4, 0, -2, false);
		return ground;
	}
	#endregion

	static void Intro()
	{
		MainCamera(null, 0, 0, -30);
		Obj("intro", null, 0, 0).AddComponent<Load>();
		Obj("save", null, 0, 0).AddComponent<startload>();
	}

	/// <summary>Only the shop's and the upgrades' prices that the scripts read are set.</summary>
	static int[] Prices()
	{
		// Each call returns a new array, so mm_script and ShopManager never share one.
		return new[] { 100, 150, 0, 200, 300, 300, 300, 300, 300, 300, 300, 100, 100, 100, 100, 100, 250, 250, 250, 250, 250, 250, 250, 250, 250 };
	}

	static void MainMenu()
	{
		Camera camera = MainCamera(null, -10, 0, -30);
		// This text is a child of the camera at (-10, 0, -30), so local z 28 puts it at world
		// (-17, 4.3, -2). It is also the fifth entry of scoreTotals.
		TextMesh food = Text("food", camera.gameObject, -7f, 4.3f);
		food.transform.localPosition = new Vector3(-7f, 4.3f, 28f);

		GameObject menu = Obj("menu", null, 0, 0);
		menu.AddComponent<AudioSource>();
		mm_script mm = menu.AddComponent<mm_script>();
		mm.shopPrices = Prices();
		mm.bife = new[] { Sprite("on"), Sprite("off") };
		string[] first = { "play", "tutorial", "shop", "options", "highscore", "sign_in", "facebook", "twitter", "google_play", "android_market", "show_lead" };
		for (int i = 0; i < first.Length; i++)
			Button(first[i], null, i < 6 ? -12 : -7, 3 - (i % 6) * 1.2f);
		mm.scoreTotals = new[] {
			Text("food ever", null, -17, 3), Text("distance total", null, -17, 2), Text("enemies killed", null, -17, 1),
			Text("levels unlocked", null, -17, 0), food };

		GameObject cogs = Obj("cogs", null, 0, 0);
		Obj("cog", cogs, 0, 6).AddComponent<Animator>().enabled = false;
		GameObject shopMenu = Obj("shop menu", null, 0, 0);
		Button("back", shopMenu, 17, -4);
		Text("shop title", shopMenu, 10, 4.3f, "Shop");
		GameObject drop = Obj("drop panel", shopMenu, 10, 12);
		drop.AddComponent<SpriteRenderer>();
		GameObject upgradesList = Hidden(Obj("upgrades list", shopMenu, 15.5f, 0));
		GameObject categories = Obj("se", shopMenu, 5.5f, -1);
		categories.AddComponent<Animator>().enabled = false;
		Obj("frame", shopMenu, 10, 0);
		GameObject partsList = Hidden(Obj("powerups list", shopMenu, 15.5f, 0));
		Text("swipe", upgradesList, 0, 4, "< swipe >");
		Text("swipe", partsList, 0, 4, "< swipe >");
		string[] upgrades = { "Magnet", "Tanc", "Multiplier", "BigCog" };
		string[] parts = { "Motor1", "Motor2", "Chip1", "Chip2", "Oil1", "Oil2", "Battery1", "Battery2" };
		for (int i = 0; i < upgrades.Length; i++)
			Wire(Button(upgrades[i], upgradesList, 0, 2.6f - i * 1.2f), mm, "Buy" + upgrades[i]);
		for (int i = 0; i < parts.Length; i++)
			Wire(Button(parts[i], partsList, 0, 3.2f - i * 0.9f), mm, "Buy" + parts[i]);
		string[] categoryButtons = { "upgrades", "powerups", "Consumables", "Aestethics", "Upgradables", "Inapp", "main" };
		for (int i = 0; i < categoryButtons.Length; i++)
			Button(categoryButtons[i], categories, 0, 3.5f - i * 1.1f);
		// Child 3 is the "Aestethics" button, because children keep the order they were created
		// in.
		categories.transform.GetChild(3).gameObject.AddComponent<Animator>().enabled = false;
		// The four shop buttons are the first four category buttons: upgrades, powerups,
		// Consumables and Aestethics.
		mm.shopButtons = Many(4, i => categories.transform.GetChild(i).gameObject);
		GameObject options = Hidden(Obj("options", null, 10, 0));
		mm.soundControl = new[] { Button("sfx_control", options, -2, 1), Button("music_control", options, -2, -1) };
		GameObject highscores = Hidden(Obj("highscores", null, 10, 0));
		Text("highscores title", highscores, 0, 3, "Highscores");
		mm.elements = new[] { cogs, shopMenu, options, highscores, Hidden(Obj("panel frame", null, 10, 0)) };

		GameObject shop = Obj("shop", null, 0, 0);
		shop.AddComponent<AudioSource>();
		ShopManager sm = shop.AddComponent<ShopManager>();
		sm.shopPrices = Prices();
		sm.rockSprite = new[] { Sprite("rock"), Sprite("rock pressed") };
		sm.states = new[] { Sprite("for sale"), Sprite("owned"), Sprite("equipped") };
		// There are 24 slots: 0 holds the food total; 1 to 6 hold the count and price pairs of the
		// first three consumables; 7 to 21 hold price, level and effect for five upgradables; 22
		// and 23 hold BuyStartMagnet's pair.
		sm.shopTexts = new TextMesh[24];
		sm.shopTexts[0] = Text("shop food", categories, 3, 3.5f);
		GameObject consumables = ShopPanel(shopMenu, "consumables", "BuySpeed", "BuyShield", "BuyRevive", "BuyStartMagnet", "Back");
		GameObject upgradables = ShopPanel(shopMenu, "upgradables", "BuyMagnet", "BuyDurationShield", "BuyDistanceBird", "BuyMultiplier", "BuyBigEgg", "Back");
		for (int i = 0; i < 3; i++)
		{
			GameObject item = consumables.transform.GetChild(i).gameObject;
			// Consumable i fills slots 1 + 2i and 2 + 2i, so BuyRevive (i 2) fills 5 and 6.
			int index = 1 + i * 2;
			sm.shopTexts[index] = Text(item.name + " count", item, 2.2f, 0);
			sm.shopTexts[index + 1] = Text(item.name + " price", item, 3.4f, 0);
		}
		sm.shopTexts[22] = Text("BuyStartMagnet count", consumables.transform.GetChild(3).gameObject, 2.2f, 0);
		sm.shopTexts[23] = Text("BuyStartMagnet price", consumables.transform.GetChild(3).gameObject, 3.4f, 0);
		for (int i = 0; i < 5; i++)
		{
			GameObject item = upgradables.transform.GetChild(i).gameObject;
			// Upgradable i fills slots 7 + 3i to 9 + 3i, so BuyBigEgg (i 4) fills 19, 20 and 21.
			sm.shopTexts[7 + i * 3] = Text(item.name + " price", item, 2.2f, 0);
			sm.shopTexts[8 + i * 3] = Text(item.name + " level", item, 3.4f, 0);
			sm.shopTexts[9 + i * 3] = Text(item.name + " effect", item, 4.6f, 0);
		}
		GameObject outfits = ShopPanel(shopMenu, "outfits", "BuyBata1", "BuyBata2", "BuyBata3", "BuyBata4", "BuyBata5", "BuyBata6", "BuyBata7", "bback");
		GameObject hats = ShopPanel(shopMenu, "hats", "BuyHat1", "BuyHat2", "BuyHat3", "BuyHat4", "BuyHat5", "BuyHat6", "BuyHat7", "BuyHat8", "BuyHat9", "bback");
		// Counts of 8 and 10 leave slot 0 empty and cover the seven outfits and nine hats, so the
		// trailing bback button gets neither a state icon nor a price.
		sm.bstate = Owned(outfits, 8, false);
		sm.priceb = Owned(outfits, 8, true);
		sm.hstate = Owned(hats, 10, false);
		sm.priceh = Owned(hats, 10, true);
		// The panel order is categories, aesthetics, consumables, upgradables, outfits, hats,
		// inapp.
		sm.shopElements = new[] { categories, ShopPanel(shopMenu, "aesthetics", "bate", "hats", "Back"), consumables, upgradables, outfits, hats,
			ShopPanel(shopMenu, "inapp", "iapbuyR", "iapbuyNS", "iapbuy1", "iapbuy2", "iapbuy3", "iapbuy4", "iapbuy5", "Back") };

		MenuMusic();
		Obj("sound", null, 0, 0).AddComponent<audiocontrol>();
		GameObject background = Obj("menu background", null, 0, 0);
		background.AddComponent<SpriteRenderer>();
		maprescale rescale = background.AddComponent<maprescale>();
		rescale.alignX = new[] { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f };
		rescale.alignY = new[] { -0.1f, -0.2f, -0.3f, -0.4f, -0.5f };
		rescale.scale = new[] { 0.75f, 0.85f, 0.9f, 0.95f, 1.05f };
	}

	/// <summary>Each item's price or state icon, by item number from 1 as ShopManager counts them.</summary>
	static GameObject[] Owned(GameObject panel, int count, bool price)
	{
		return Many(count, i =>
		{
			// Leaving slot 0 empty makes each index equal the item number: slot 1 belongs to child
			// 0, BuyBata1 or BuyHat1.
			if (i == 0)
				return null;
			GameObject item = panel.transform.GetChild(i - 1).gameObject;
			if (price)
				return Text(item.name + " price", item, 2.2f, 0).gameObject;
			GameObject state = Obj(item.name + " state", item, 1.4f, 0);
			state.AddComponent<SpriteRenderer>();
			return state;
		});
	}

	/// <summary>The menu music, in each scene that a paused or slowed scene leads to.</summary>
	static void MenuMusic()
	{
		GameObject music = Obj("MenuMusic", null, 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<nodestroy>();
	}

	/// <summary>A hidden shop panel of buttons in two columns, where the category panel stands.</summary>
	static GameObject ShopPanel(GameObject parent, string name, params string[] buttons)
	{
		GameObject panel = Hidden(Obj(name, parent, 3, 0.5f));
		for (int i = 0; i < buttons.Length; i++)
			Button(buttons[i], panel, (i / 6) * 7, 3.5f - (i % 6) * 1.3f);
		return panel;
	}

	/// <summary>The editor's wiring of a button to a script's method, which the host calls on click.</summary>
	static void Wire(GameObject button, MonoBehaviour target, string method)
	{
		// Only a target and a method name are stored, and Host.Press calls that method by
		// reflection after the mouse is released.
		OnClick click = button.AddComponent<OnClick>();
		click.target = target;
		click.method = method;
	}

	static void LevelChoice()
	{
		MainCamera(null, 0, 0, -30);
		GameObject menu = Obj("menu", null, 0, 0);
		menu.AddComponent<AudioSource>();
		menu.AddComponent<mm_script>();
		Button("back1", null, -7, -4);
		MenuMusic();
		GameObject choice = Obj("level select", null, 0, 0);
		// A maximum of 7 lets Host.Report show the chosen level, currentValue + 1, as 1 to 8.
		choice.AddComponent<SwipeControl>().maxValue = Levels - 1;
		LevelSelect select = choice.AddComponent<LevelSelect>();
		// Levels / 4 gives 2 levels for each of the four groups.
		select.firstLevels = select.secondLevels = select.thirdLevels = select.fourthLevels = Levels / 4;
		select.message1 = Text("message 1", null, 0, 3);
		select.message2 = Text("message 2", null, 0, 2);
		select.Levels = Many(Levels, i =>
		{
			// Icons stand 2 apart from x -7, so "level 8" stands at x 7.
			GameObject icon = Obj("level " + (i + 1), null, -7 + i * 2, 0);
			icon.AddComponent<SpriteRenderer>();
			return icon;
		});
		select.LoadingScreens = Many(3, i => Sprite("loading " + i));
		select.LoadingTextures = Many(3, i => new Texture2D { name = "loading " + i });
		select.LoadingScreenHolder = Obj("loading screen", null, 0, 0);
		select.LoadingScreenHolder.AddComponent<SpriteRenderer>();
	}

	/// <summary>Three missions for each level, checked and rewarded by HUDScript.</summary>
	public static MissionTemplate[] Missions()
	{
		// The table has one row per level and three types per row. It must have at least Levels
		// rows, or types[level] goes out of range.
		MissionType[][] types = {
			new[] { MissionType.Meters, MissionType.Coins, MissionType.Enemies },
			new[] { MissionType.NormalCoins, MissionType.GroundEnemies, MissionType.PowerUps },
			new[] { MissionType.GoldCoins, MissionType.Magnet, MissionType.None },
			new[] { MissionType.FlyingEnemies, MissionType.Shield, MissionType.Meters },
			new[] { MissionType.Multiplier, MissionType.Coins, MissionType.None },
			new[] { MissionType.BigCog, MissionType.Enemies, MissionType.Meters },
			new[] { MissionType.Meters, MissionType.NormalCoins, MissionType.GoldCoins },
			new[] { MissionType.Enemies, MissionType.PowerUps, MissionType.Meters } };
		return Many(Levels, level =>
		{
			MissionTemplate m = new MissionTemplate { title = "Level " + (level + 1), goal = "Meet all three missions", bonus = 100 };
			for (int i = 0; i < 3; i++)
			{
				MissionType type = types[level][i];
				m.missionType[i] = type;
				// The three missions reward 20, 30 and 40.
				m.reward[i] = 20 + 10 * i;
				switch (type)
				{
				// The distance goal grows with the level: index 0 needs 250 and index 7 needs 600.
				case MissionType.Meters: m.value[i] = 250 + 50 * level; break;
				case MissionType.Magnet: m.value[i] = 0; break;
				case MissionType.Shield: m.value[i] = 1; break;
				case MissionType.Multiplier: m.value[i] = 2; break;
				case MissionType.BigCog: m.value[i] = 3; break;
				case MissionType.None: m.value[i] = 0; break;
				// Every other counted type needs 1 + level / 2 in integer division: indices 0 and
				// 1 need 1, and indices 6 and 7 need 4.
				default: m.value[i] = 1 + level / 2; break;
				}
				// The objective reads from the enum name and the value, for example "Meters 250",
				// and a None mission reads "Just run".
				m.objective[i] = type == MissionType.None ? "Just run" : type + " " + m.value[i];
			}
			return m;
		});
	}

	static GameObject[] Food(GameObject piece, params float[] xs)
	{
		string[] names = { "mancare gri", "mancare portocalie", "mancare albastra", "carne", "mancare mare" };
		string[] tags = { "monedaMica", "monedaMica", "monedaMica", "MonedaMedie", "monedaMare" };
		return Many(xs.Length, i =>
		{
			// Kinds cycle with i % 5, so a sixth x would be gray food again; kind 3, "carne", is
			// the only kind that gets a "+10" child instead of "+5".
			int kind = i % names.Length;
			GameObject food = Obj(names[kind], piece, xs[i], 1, tags[kind]);
			food.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(food, 1, 1, 0, 0);
			food.AddComponent<magnet>();
			Obj(kind == 3 ? "+10" : "+5", food, 0, 0).AddComponent<ParticleSystem>();
			Obj("explozie", food, 0, 0).AddComponent<ParticleSystem>();
			return food;
		});
	}

	static GameObject GroundEnemy(GameObject piece, string name, string tag, float x)
	{
		// The enemy stands on the ground line at y 0, relative to its piece.
		GameObject enemy = Obj(name, piece, x, 0, tag);
		Body(enemy, 0);
		enemy.AddComponent<SpriteRenderer>();
		// The solid-looking body box, 2 tall and centered at y 1, spans y 0 to 2, like the hero's
		// own box.
		Box<BoxCollider2D>(enemy, 1.5f, 2, 0, 1);
		// The head and the horn sit above the body, out of the hero's reach on the ground.
		Box<CircleCollider2D>(enemy, 0.6f, 0, 0, 4);
		if (name == "triceratops")
			Box<PolygonCollider2D>(enemy, 0.2f, 0.2f, 0, 5);
		enemy.AddComponent<Animator>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<enemyscript>();
		return enemy;
	}

	/// <summary>A piece of the run, 60 long, with its ground and what stands on it.</summary>
	static GameObject Piece(string name, int kind, GameObject[] powerUps)
	{
		// Each piece is a template centered at x 0. Its 60-wide ground spans x -30 to 30, and
		// everything on it is placed relative to that center.
		GameObject piece = Prefab(Obj(name, null, 0, 0));
		Ground(piece, 0, 60);
		if (kind == 0)
		{
			Food(piece, -20, -17, -14, 20, 24);
			GameObject enemy = GroundEnemy(piece, "inamic chill", "Enemy1", 10);
			// Over the enemy's head, where only a jump over it passes.
			Box<BoxCollider2D>(Obj("sari", enemy, 0, 0), 1, 6, 0, 5).gameObject.AddComponent<saridino>();
		}
		if (kind == 1)
		{
			Food(piece, -20, -18);
			GameObject bird = Obj("inamic 1_0", piece, 8, 6, "Enemy2");
			Body(bird, 0);
			bird.AddComponent<SpriteRenderer>();
			Box<CircleCollider2D>(bird, 1.2f, 0, 0, 0);
			Box<BoxCollider2D>(bird, 0.2f, 0.2f, 0, 3);
			bird.AddComponent<Animator>();
			bird.AddComponent<AudioSource>();
			bird.AddComponent<birddive>().flyspeed = 4;
			// Each second-kind piece's spawn point gets all four power-up templates.
			Obj("power-up spawn", piece, -10, 0.3f).AddComponent<SpawnPowerUpsScript>().obj = powerUps;
			GameObject vartej = Obj("vartej", piece, 18, 1);
			vartej.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(vartej, 1, 1, 0, 0);
			Obj("powerparticle", vartej, 0, 0).AddComponent<ParticleSystem>();
			GameObject life = Obj("Viata", piece, 27, 1);
			life.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(life, 1, 1, 0, 0);
		}
		if (kind == 2)
		{
			Food(piece, -25, -22);
			GameObject platform = Obj("platforma", piece, -15, 0, "EnemiPlatform");
			Body(platform, 0);
			platform.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(platform, 1.5f, 1, 0, 0.5f);
			Box<CircleCollider2D>(platform, 0.4f, 0, 0, 4);
			platform.AddComponent<Animator>();
			GameObject stone = Obj("piatra", piece, -5, 0.5f, "Piatra");
			stone.AddComponent<SpriteRenderer>();
			Box<CircleCollider2D>(stone, 1, 0, 0, 0);
			stone.AddComponent<Animator>();
			stone.AddComponent<up_down>().margini = 0.3f;
			Box<BoxCollider2D>(Obj("sari piatra", stone, 0, 0), 1, 6, 0, 5).gameObject.AddComponent<saripiatra>();
			GroundEnemy(piece, "triceratops", "Enemy3", 15);
			GameObject flyer = Obj("pterodactil", piece, 5, 8, "Enemy4");
			Body(flyer, 0);
			flyer.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(flyer, 2, 1, 0, 0);
			flyer.AddComponent<DistanceJoint2D>();
			flyer.AddComponent<Animator>();
			// The rocket hangs 1 below the pterodactyl and shares the stones' "Piatra" tag, which
			// the hero's destruct list includes.
			GameObject rocket = Obj("rocket", flyer, 0, -1, "Piatra");
			Body(rocket, 0);
			rocket.AddComponent<SpriteRenderer>();
			Box<BoxCollider2D>(rocket, 1, 0.5f, 0, 0);
			rocket.AddComponent<Animator>();
			enemyflyscript fly = flyer.AddComponent<enemyflyscript>();
			fly.flyspeed = 4;
			fly.rocket = rocket;
		}
		return piece;
	}

	static GameObject PowerUp(string name, bool particles)
	{
		// Every power-up template is tagged "pwrUp". Only Ou, the one made with particles true,
		// gets an "explozie" child.
		GameObject p = Prefab(Obj(name, null, 0, 0, "pwrUp"));
		p.AddComponent<SpriteRenderer>();
		Box<BoxCollider2D>(p, 1, 1, 0, 0);
		if (particles)
			Obj("explozie", p, 0, 0).AddComponent<ParticleSystem>();
		return p;
	}

	/// <summary>The hero with the children the scripts and the animations use, and its camera.</summary>
	static Fredcontroler Hero(GameObject bjump, GameObject battack, GameObject bpause, GameObject btanc, out Camera camera)
	{
		GameObject hero = Obj("Fred", null, 0, 0, "Player");
		Body(hero, 12);
		// The hero's solid 1×2 box, centered at y 1, puts its feet at the hero's origin, where
		// groundCheck also stands.
		Box<BoxCollider2D>(hero, 1, 2, 0, 1, false);
		hero.AddComponent<SpriteRenderer>();
		hero.AddComponent<Animator>();
		hero.AddComponent<AudioSource>();
		Fredcontroler fred = hero.AddComponent<Fredcontroler>();
		fred.fred = hero;
		fred.groundCheck = Obj("groundCheck", hero, 0, 0).transform;
		fred.whatIsGround = 1 << GroundLayer;
		fred.magnet = Obj("magnet", hero, 0, 1, "Magnet");
		// The magnet circle has a radius of 8 and starts disabled.
		Box<CircleCollider2D>(fred.magnet, 16, 0, 0, 0).enabled = false;
		GameObject attackBox = Obj("AttackCollider", hero, 0, 0);
		// The attack box, 4×2 and centered at (2.5, 1), covers x 0.5 to 4.5 ahead of the hero; it
		// starts off and only AttackClip turns it on.
		Box<BoxCollider2D>(attackBox, 4, 2, 2.5f, 1).enabled = false;
		attackBox.AddComponent<attackCollider>();
		hero.AddComponent<AttackClip>().attackBox = attackBox.GetComponent<BoxCollider2D>();
		// This trigger covers x 7 to 17 and y -2 to 12 ahead of the hero.
		Box<BoxCollider2D>(Obj("line of sight", hero, 0, 0), 10, 14, 12, 5);
		Box<BoxCollider2D>(Obj("bird trigger", hero, 0, 0), 2, 12, 6, 6);
		Box<BoxCollider2D>(Obj("arma", hero, 0, 0, "Arma"), 2, 2, -2, 1);
		fred.shield = Obj("shield", hero, 0, 1);
		fred.sorc = Obj("voice", hero, 0, 0).AddComponent<AudioSource>();
		fred.jumpsound = Clip("jump");
		fred.batamiss = Clip("swing");
		fred.batahit = Clip("hit");
		fred.moaresound = Clip("death");
		fred.yuhuu = Clip("yuhuu");
		fred.yuhuhu = Clip("yuhuhu");
		fred.eat = Many(5, i => Clip("eat " + i));
		fred.enemyHitSounds = Many(2, i => Clip("enemy hit " + i));
		fred.attackSounds = Many(2, i => Clip("attack voice " + i));
		fred.cartoonhit = Many(5, i =>
		{
			GameObject hit = Prefab(Obj("cartoon hit " + i, null, 0, 0));
			hit.AddComponent<SpriteRenderer>();
			return hit;
		});
		fred.bullet = Prefab(Obj("obuz_0", null, 0, 0));
		fred.bullet.AddComponent<SpriteRenderer>();
		// The bullet template carries a velocity of 30 to the right, set before any copy is made.
		Body(fred.bullet, 0).velocity = new Vector2(30, 0);
		Box<BoxCollider2D>(fred.bullet, 1, 1, 0, 0);
		fred.bjump = bjump;
		fred.battack = battack;
		fred.bpause = bpause;
		fred.btanc = btanc;
		fred.costume = new RuntimeAnimatorController[0];
		fred.rendere = new[] { hero.GetComponent<SpriteRenderer>() };
		fred.currentSpeed = 10;
		fred.maxSpeed = 12;
		// These tags match those given to the ground enemies, the bird, the pterodactyl, and the
		// stone and rocket.
		fred.enemiesToDestructTags = new[] { "Enemy1", "Enemy2", "Enemy3", "Enemy4", "Piatra" };
		// The camera is a child of the hero at (0, 2, -10), so it moves with the hero.
		camera = MainCamera(hero, 0, 2, -10);
		return fred;
	}

	static void Stage()
	{
		// As screen fractions, jump sits bottom left, attack bottom right and pause top right.
		GameObject bjump = Control("bjump", null, 0.08f, 0.12f);
		bjump.AddComponent<jump>();
		GameObject battack = Control("battack", null, 0.92f, 0.12f);
		battack.AddComponent<attack>();
		GameObject bpause = Control("bpause", null, 0.95f, 0.9f);
		bpause.AddComponent<pause>();
		// The extra attack control uses the same attack script but starts hidden.
		GameObject btanc = Hidden(Control("btanc", null, 0.78f, 0.12f));
		btanc.AddComponent<attack>();
		Camera camera;
		Fredcontroler fred = Hero(bjump, battack, bpause, btanc, out camera);
		GameObject hero = fred.gameObject;
		// Under the ground line, so it meets passed ground and what lies on it, not the T-rex.
		Box<BoxCollider2D>(Obj("destroyer", hero, 0, 0), 2, 7, -40, -3.5f).gameObject.AddComponent<MapDestroyScript>();
		fred.pasare = Obj("pasare", null, -5, 6);
		Body(fred.pasare, 0);
		fred.pasare.AddComponent<SpriteRenderer>();
		fred.pasare.AddComponent<pasarestart>();

		GameObject hudObject = Obj("HUD", camera.gameObject, 0, 0);
		// As the camera's child, the HUD at local z 5 sits 5 in front of it.
		hudObject.transform.localPosition = new Vector3(0, 0, 5);
		hudObject.AddComponent<AudioSource>();
		HUDScript hud = hudObject.AddComponent<HUDScript>();
		hudObject.AddComponent<hudscreens>();
		fred.hud = hudObject;
		fred.countdown = Text("countdown", hudObject, 0, 1);
		hud.fredobj = hero;
		hud.cmr = camera.transform;
		hud.cadMeniuri = Clip("menu");
		hud.drums = new[] { Clip("drums") };
		hud.missions = Missions();
		// The HUD's controls are jump, attack and pause; the hidden extra attack control is not
		// among them.
		hud.controls = new[] { bjump, battack, bpause };
		hud.pauseresume = new[] { new Texture2D { name = "pause" }, new Texture2D { name = "resume" } };
		hud.guiTexts = new[] { Text("food", hudObject, 0, 0), Text("distance", hudObject, 0, 0), Text("revives", hudObject, 0, 0) };
		hud.guiTextPicture = Many(3, i => Obj(new[] { "food icon", "distance icon", "revive icon" }[i], hudObject, 0, 0));
		hud.MissionProgress = Many(3, i => Text("mission " + (i + 1), hudObject, 6, 4 - i * 0.7f));
		// The checkmarks read "done" and start hidden.
		hud.checkmark = Many(3, i => Hidden(Text("check " + (i + 1), hudObject, 8.2f, 4 - i * 0.7f, "done").gameObject));
		hud.fadeScreen = Hidden(Obj("fade", hudObject, 0, 0));
		hud.rewardObjects = new[] { Obj("rewards", hudObject, 0, 0) };

		hud.missionScr = Obj("mission screen", hudObject, 0, 0);
		// There are eight slots: 0 is the title, 1 the goal, 2 to 4 the mission screen's
		// objectives and 5 to 7 the pause screen's copies.
		hud.MissionObjectives = new TextMesh[8];
		hud.MissionObjectives[0] = Text("title", hud.missionScr, 0, 3);
		hud.MissionObjectives[1] = Text("goal", hud.missionScr, 0, 2.3f);
		for (int i = 0; i < 3; i++)
			hud.MissionObjectives[2 + i] = Text("objective " + (i + 1), hud.missionScr, 0, 1.3f - i * 0.8f);
		Button("go", hud.missionScr, 0, -2.5f);

		// The pause screen and both end screens are placed 20 above the HUD's origin.
		hud.pausescr = Hidden(Obj("pause screen", hudObject, 0, 20));
		Text("paused", hud.pausescr, 0, 3, "Paused");
		for (int i = 0; i < 3; i++)
			hud.MissionObjectives[5 + i] = Text("objective " + (i + 1), hud.pausescr, 0, 2 - i * 0.8f);
		Control("bclose", hud.pausescr, 0.5f, 0.3f).AddComponent<pause>();

		hud.revives = Hidden(Obj("revive screen", hudObject, 0, 0));
		Text("revive question", hud.revives, 0, 2, "Revive?");
		Button("revive", hud.revives, -2, 0);
		Button("decline", hud.revives, 2, 0);

		hud.endS = Obj("end screen", hudObject, 0, 20);
		string[] stats = { "food", "distance", "enemies", "power-ups" };
		// The label and total objects alternate: endStatsText[2i] is label i, and endStatsText[2i
		// + 1] is endStats[i]'s object.
		hud.endStatsText = new GameObject[8];
		hud.endStats = new TextMesh[4];
		for (int i = 0; i < 4; i++)
		{
			hud.endStatsText[i * 2] = Text(stats[i] + " label", hud.endS, -2, 3 - i, stats[i]).gameObject;
			hud.endStats[i] = Text(stats[i] + " total", hud.endS, 2, 3 - i);
			hud.endStatsText[i * 2 + 1] = hud.endStats[i].gameObject;
		}
		EndButtons(hud.endS);
		hud.endLevel = Obj("end level screen", hudObject, 0, 20);
		string[] rewards = { "reward 1", "reward 2", "reward 3", "bonus", "total", "mission 1 label", "mission 2 label", "mission 3 label", "bonus label", "total label", "level complete" };
		// There are 11 texts: the first five stand at x 3 and the rest at x -3, with rows set by i
		// % 5, so "level complete" (i 10) stands at (-3, 3.5). Only the bonus label, the total
		// label and the level complete text get words.
		hud.missionRewards = Many(11, i => Text(rewards[i], hud.endLevel, i < 5 ? 3 : -3, 3.5f - (i % 5) * 0.9f, i == 8 ? "bonus" : i == 9 ? "total" : i == 10 ? "Level complete!" : ""));
		foreach (TextMesh t in hud.missionRewards)
			t.gameObject.SetActive(false);
		EndButtons(hud.endLevel);

		GameObject holder = Obj("boost holder", hudObject, 0, -4);
		hud.startPowerUps = new GameObject[4];
		// Slot 0 holds the boost row at local y 15 in a holder at -4, and slots 1 to 3 hold the
		// three boost buttons.
		hud.startPowerUps[0] = Obj("start boosts", holder, 0, 15);
		string[] boosts = { "start speed", "start shield", "start magnet" };
		for (int i = 0; i < 3; i++)
			hud.startPowerUps[i + 1] = Button(boosts[i], hud.startPowerUps[0], -3 + i * 3, 0);
		// The sprites come in on and off pairs per boost: index 2k is boost k on and 2k + 1 is
		// boost k off, so index 3 is "start shield off".
		hud.powerUpsOn = Many(6, i => Sprite(boosts[i / 2] + (i % 2 == 0 ? " on" : " off")));

		GameObject backgrounds = Obj("background spawner", camera.gameObject, 0, 0);
		backgrounds.transform.localPosition = new Vector3(0, 0, 20);
		SpawnBackgroundScript spawnBackground = backgrounds.AddComponent<SpawnBackgroundScript>();
		// Each set has two background templates, for example "padure 1" and "padure 2", each
		// moving at speed 1.
		Func<string, GameObject[]> scenery = name => Many(2, i =>
		{
			GameObject bg = Prefab(Obj(name + " " + (i + 1), null, 0, 0));
			bg.AddComponent<SpriteRenderer>();
			bg.AddComponent<bgmover>().speed = 1;
			return bg;
		});
		spawnBackground.obj = scenery("padure");
		spawnBackground.obj_dark = scenery("pestera");
		spawnBackground.obj_acvariu = scenery("acvariu");
		spawnBackground.obj_jungle = scenery("jungla");

		GameObject rex = Obj("Mr.TREX", null, -8, 0);
		Body(rex, 0);
		Box<BoxCollider2D>(rex, 3, 3, 0, 1.5f);
		rex.AddComponent<SpriteRenderer>();
		rex.AddComponent<Animator>();
		rex.AddComponent<AudioSource>();
		rex.AddComponent<Trex>();

		GameObject music = Obj("GameMusic", null, 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<scenemusic>();

		GameObject[] powerUps = { PowerUp("Magnet", false), PowerUp("Shield", false), PowerUp("multiplier", false), PowerUp("Ou", true) };
		GameObject spawner = Obj("power-up spawner", null, 0, 0.3f);
		powerupspawner pwr = spawner.AddComponent<powerupspawner>();
		// The distance spawner only gets the Shield template, with distpowerups at 500.
		pwr.obj = new[] { powerUps[1] };
		pwr.distpowerups = 500;

		GameObject start = Prefab(Obj("start", null, 0, 0));
		Ground(start, 0, 60);
		Food(start, 8, 11, 14, 17);
		// The one start copy at x 0 spans -30 to 30, with food at x 8 to 17.
		UnityEngine.Object.Instantiate(start, new Vector3(0, 0, 0), Quaternion.identity);
		GameObject[] pieces = { Piece("teren 1", 0, powerUps), Piece("teren 2", 1, powerUps), Piece("teren 3", 2, powerUps) };
		// The first piece copy at x 60 spans 30 to 90 and meets the start piece's end, and the map
		// spawner stands at x 120, one more piece length on.
		UnityEngine.Object.Instantiate(pieces[0], new Vector3(60, 0, 0), Quaternion.identity);
		MapSpawnScript map = Obj("map spawner", null, 120, 0).AddComponent<MapSpawnScript>();
		map.obj = pieces;
		map.cutscene = Prefab(Obj("final", null, 0, 0));
		Ground(map.cutscene, 0, 60);
		// The finish trigger, 6 tall and centered at y 3, spans y 0 to 6 in the middle of the
		// final piece.
		Box<BoxCollider2D>(Obj("finish", map.cutscene, 0, 0, "Finish"), 1, 6, 0, 3);
	}

	static void EndButtons(GameObject screen)
	{
		// Both end screens get buttons with these names and neither starts hidden, so Host.Click
		// presses the first match it finds on screen.
		Button("restart", screen, -4, -3);
		Button("menu", screen, 0, -3);
		Button("shop", screen, 4, -3);
	}

	static void Tutorial()
	{
		// The tutorial's pause control gets no pause script, unlike the one in the stage.
		GameObject bpause = Control("bpause", null, 0.95f, 0.9f);
		GameObject bjump = Control("bjump", null, 0.08f, 0.12f);
		bjump.AddComponent<jump>();
		GameObject battack = Control("battack", null, 0.92f, 0.12f);
		battack.AddComponent<attack>();
		Camera camera;
		Fredcontroler fred = Hero(bjump, battack, bpause, Hidden(Control("btanc", null, 0.78f, 0.12f)), out camera);
		tutorialFred tutorial = fred.gameObject.AddComponent<tutorialFred>();
		GameObject menu = Obj("menu", null, 0, 0);
		menu.AddComponent<AudioSource>();
		menu.AddComponent<mm_script>();
		// The back button is the camera's child, 20 in front of it.
		Button("back1", camera.gameObject, -7, -4).transform.localPosition = new Vector3(-7, -4, 20);
		tutorial.buttons = new[] { bpause, bjump, battack };
		tutorial.bataOn = new Texture[] { new Texture2D { name = "bat" }, new Texture2D { name = "bat lit" } };
		tutorial.P = new Texture2D { name = "play" };
		tutorial.bataTutorial = Obj("bat", fred.gameObject, 0.5f, 1);
		tutorial.bataTutorial.AddComponent<SpriteRenderer>();
		tutorial.HUD = Hidden(Obj("HUD", camera.gameObject, 0, 0));
		Text("food", tutorial.HUD, -7, 4, "0000");
		string[] prompts = { "Tap jump to leap", "Jump again over gaps", "Tap attack to swing the bat", "Hit the dinos",
			"Jump over the stones", "Food makes you stronger", "Pause here any time", "The T-rex is coming: run!",
			"Birds dive at you", "Power-ups help", "Now you are ready" };
		// The eleven prompts start hidden at the camera's local (0, 2).
		tutorial.TUT = Many(11, i => Hidden(Text("tut " + (i + 1) + " prompt", camera.gameObject, 0, 2, prompts[i]).gameObject));

		// The two grounds span x -10 to 20 and 24 to 400, leaving a 4-wide gap from 20 to 24.
		Ground(null, 5, 30);
		Ground(null, 212, 376);
		GameObject food = Obj("tutorial food", null, 10, 1, "tutorialFood");
		food.AddComponent<SpriteRenderer>();
		Box<BoxCollider2D>(food, 1, 1, 0, 0);
		Obj("+5", food, 0, 0).AddComponent<ParticleSystem>();
		Obj("explozie", food, 0, 0).AddComponent<ParticleSystem>();
		// This box, 8 wide, covers x 18 to 26 at y -10, under the gap between the two grounds.
		Box<BoxCollider2D>(Obj("DestroyerDown", null, 22, -10), 8, 2, 0, 0);
		tutorial.enemies = new[] { Obstacle("triceratops", 187, 2, 2.5f), Obstacle("bolovan", 210, 1.5f, 1.5f) };
		for (int i = 0; i < 11; i++)
			Box<BoxCollider2D>(Obj("tut" + (i + 1), null, 230 + i * 15, 1), 1, 4, 0, 1);
		// The tutorial's T-rex starts hidden at x 320.
		tutorial.Rex = Hidden(Obj("Mr.TREX", null, 320, 0));
		Body(tutorial.Rex, 0);
		Box<BoxCollider2D>(tutorial.Rex, 3, 3, 0, 1.5f);
		tutorial.Rex.AddComponent<Animator>();
		tutorial.Rex.AddComponent<AudioSource>();
		tutorial.Rex.AddComponent<Trex>();
	}

	/// <summary>A tutorial obstacle: it falls to the ground on its feet and the hero meets its body.</summary>
	static GameObject Obstacle(string name, float x, float width, float height)
	{
		GameObject go = Obj(name, null, x, 0);
		Body(go, 1);
		go.AddComponent<SpriteRenderer>();
		// The solid foot box, 0.2 tall and centered at 0.1, spans y 0 to 0.2, so the falling
		// obstacle rests on ground at y 0.
		Box<BoxCollider2D>(go, width, 0.2f, 0, 0.1f, false);
		// The body is a trigger as tall as the obstacle, spanning y 0 to height.
		Box<PolygonCollider2D>(go, width, height, 0, height / 2);
		return go;
	}

	/// <summary>The loading scene, which no script of these parts loads.</summary>
	static void Loading()
	{
		MainCamera(null, 0, 0, -30);
		GameObject loading = Obj("loading", null, 0, 0);
		// The loading script gets a hidden child named "padure 1" as its anims.
		loading.AddComponent<finishloading1>().anims = Hidden(Obj("padure 1", loading, 0, 0));
	}
}

/// <summary>The editor's wiring of a clicked button to a method of a script.</summary>
public class OnClick : Component
{
	public MonoBehaviour target;
	public string method;
}

/// <summary>
/// The hero's attack animation clips: while one plays, the AttackCollider is on.
/// </summary>
public class AttackClip : MonoBehaviour
{
	public BoxCollider2D attackBox;
	/// <summary>
	/// Seconds left during which the attack box stays on.
	/// </summary>
	float left;

	void Update()
	{
		Animator animator = GetComponent<Animator>();
		// The triggers are read with GetBool and then reset, so one attack starts one 0.3-second
		// window.
		if (animator.GetBool("attack") || animator.GetBool("airAttack"))
		{
			animator.ResetTrigger("attack");
			animator.ResetTrigger("airAttack");
			left = 0.3f;
		}
		left -= Time.deltaTime;
		// At 60 frames a second, the box stays on for about 18 frames after each attack.
		attackBox.enabled = left > 0f;
	}
}
