/*
 * Replays levels 6 to 12 and 26 to 33 end to end through the Play helpers. Each test sets only the
 * controller fields its puzzle uses, then acts with Pick, Use, Drag, Meet, Shake and Tap. Every
 * check of ExitOpen follows a Step, because the exit is expected to open only after stepped time.
 * Where a level has a Build, both of its tests start from the same scene; the second does steps
 * out of order and expects something to stay undone.
 */
using UnityEngine;
using Xunit;
using static Play;
using static H;

file static class H {
	/// <summary>
	/// Gives objects that a controller only needs to hold, show or hide: each is built with Obj at
	/// 0, 0, 0 and then set active or not, so N(name, false) gives one that starts hidden.
	/// </summary>
	internal static GameObject N(string name, bool on = true)
	{
		GameObject go = Obj(name, 0, 0, 0, null, false);
		go.SetActive(on);
		return go;
	}
}

public class Level011Test {
	[Fact]
	public void CoreOpensBoxShakeShowsGoldAndKeyOpensExit()
	{
		Level011Controller c = Level<Level011Controller>(11);
		c.sparks = Off(Obj("sparks", 0, 0, 0, null, false));
		c.box = Obj("box", 1, 0, 0);
		c.gold_top = Off(Obj("gold_top", 1, 0.5f, 0, null, false));
		c.doorlock = Obj("doorlock", 3, 0, -1);
		c.box_lock = Obj("box_lock", 1, 0, 0, null, false);
		c.help1 = Obj("help1", 0, 0, 0, null, false);
		c.help2 = Off(Obj("help2", 0, 0, 0, null, false));
		c.help3 = Off(Obj("help3", 0, 0, 0, null, false));
		ShakeListener shake = c.box.AddComponent<ShakeListener>();
		shake.shakeMessage = "showGold";
		GameObject key = Off(Item("key", -1, 1, "openDoor", c.doorlock));
		c.gold_bottom = Off(Obj("gold_bottom", -1, 1, -1));
		Level011Gold gold = c.gold_bottom.AddComponent<Level011Gold>();
		gold.key = key;
		gold.gold4 = Off(Obj("gold4", 0, 0, 0, null, false));
		gold.gold5 = Off(Obj("gold5", 0, 0, 0, null, false));
		c.core = Obj("core", -2, 0, -1);
		c.core.AddComponent<DragListener>();
		c.core.AddComponent<Level011Core>();
		Step();
		// Each pass holds the core over the box: Drag with false, Meet while it is held, then Up
		// and 0.6 s. After three passes, helpStep is expected at 1 and gold_top showing.
		for (int i = 0; i < 3; i++) {
			Drag(c.core.transform.position, c.box.transform.position, false);
			Meet(c.core, c.box);
			Up();
			Step(0.6f);
		}
		Assert.Equal(1, c.helpStep);
		Assert.True(c.gold_top.activeSelf);
		Shake();
		Assert.True(c.gold_bottom.activeSelf);
		// Shaking is expected to work only once, because the box's ShakeListener is gone after the
		// first shake.
		Assert.Null(c.box.GetComponent<ShakeListener>());
		// The same drag of the bottom gold is made twice, and the key is checked only after the
		// second.
		Drag(c.gold_bottom.transform.position, new Vector3(-1, 1.5f, 0));
		Drag(c.gold_bottom.transform.position, new Vector3(-1, 1.5f, 0));
		Assert.True(key.activeSelf);
		Pick(key);
		Assert.True(InSlot(key));
		Use(key, c.doorlock);
		Assert.False(c.doorlock.activeSelf);
		// Using the key hides the lock at once, but the exit is expected to open only within the
		// next second.
		Assert.False(ExitOpen);
		Step(1);
		Assert.True(ExitOpen);
		Tap(GameObject.Find("Exit"));
		Assert.Equal(12, Application.requestedLevel);
	}
}

public class Level006Test {
	[Fact]
	public void IndiaStopsAtRopeAndKeyOpensExit()
	{
		Level006Controller c = Level<Level006Controller>(6);
		c.india = Obj("india", -3, 1);
		c.horseAudio = N("horse");
		c.rope = Obj("rope", 2, 1);
		Level006Rope r = c.rope.AddComponent<Level006Rope>();
		r.india = c.india;
		r.smoke = r.smokeBottom = N("smoke", false);
		r.gun1 = N("gun1", false);
		r.india_dead = N("india_dead", false);
		GameObject door = Obj("door", 3, 0);
		r.key = Off(Item("key", 0, 2, "openDoor", door));
		Step();
		Step(2);
		// After 2 s the rider is expected to have left x -3 but not yet reached the rope at x 2.
		float x = c.india.transform.position.x;
		Assert.True(x > -3 && x < 2);
		Meet(c.india, c.rope);
		Assert.False(c.india.activeSelf);
		Assert.True(r.key.activeSelf);
		Pick(r.key);
		Use(r.key, door);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void TapOnGunColliderFiresHoleAtTapPoint()
	{
		Level<Level006Controller>(6);
		Level006GunCollider g = Obj("gunCollider", 0, 1).AddComponent<Level006GunCollider>();
		g.hole = N("hole");
		g.gun = N("gun");
		GameObject shot = Off(Obj("shot", 0, 0, 0, g.gun, false));
		Step();
		Down(new Vector3(0.25f, 1.25f, 0));
		Up();
		// The pointer goes down and up at (0.25, 1.25). A copy of hole, found by its (Clone) name,
		// is expected at that point, and shot shows for less than 0.1 s.
		Assert.Equal(new Vector3(0.25f, 1.25f, 0), GameObject.Find("hole(Clone)").transform.position);
		Assert.True(shot.activeSelf);
		Step(0.1f);
		Assert.False(shot.activeSelf);
	}
}

public class Level007Test {
	static Level007Controller Build()
	{
		Level007Controller c = Level<Level007Controller>(7);
		c.gameObject.AddComponent<ShakeListener>().shakeMessage = "showCapOpen";
		c.flag = Obj("flag", -2, 2);
		c.flagshtog = Obj("flagshtog", -2, 0);
		// One object serves all three audio fields; rope, wheel and ropes start hidden through
		// Off.
		c.swordAudio = c.horseAudio = c.knutAudio = N("audio");
		c.sword = Item("sword", 0, 2, "swordToFlagshtok", c.flag);
		c.capOpen = N("capOpen", false);
		c.capClose = N("capClose");
		c.stupica = Obj("stupica", 2, 1);
		c.kruck2 = N("kruck2", false);
		c.rope = Off(Item("rope", 1, 2, "showRope", c.stupica));
		c.wheel = Off(Item("wheel", -3, 1, "wheelToPosition", c.stupica));
		c.wheel2 = N("wheel2", false);
		c.ropes = Off(Obj("ropes", 2, -1));
		c.ropes.AddComponent<Level007Rope>();
		c.telega = Obj("telega", 3, 2);
		c.telega.AddComponent<Level007Telega>();
		Step();
		return c;
	}

	[Fact]
	public void CartLeavesAndExitOpens()
	{
		Level007Controller c = Build();
		GameObject kruck = Item("kruck", -1, 2, "kruckToPos", c.stupica);
		// The sword goes on the flag before the shake that opens the cap; StepsOutOfOrderDoNothing
		// shakes first and expects the cap to stay closed.
		Pick(c.sword, kruck);
		Use(c.sword, c.flag);
		Shake();
		Assert.True(c.capOpen.activeSelf);
		Step(1);
		// Rope and wheel began hidden, so they are picked only after the cap is open and a second
		// has passed.
		Pick(c.rope, c.wheel);
		Use(kruck, c.stupica);
		Use(c.rope, c.stupica);
		Assert.True(c.ropes.activeSelf);
		Drag(c.ropes.transform.position, Vector3.zero);
		Use(c.wheel, c.stupica);
		Assert.True(c.wheel2.activeSelf);
		// The cart is dragged last, after kruck, rope and wheel are on the stupica. The exit is
		// then expected within 2.5 s, and its AudioSource should play once.
		Drag(c.telega.transform.position, Vector3.zero);
		Step(2.5f);
		Assert.True(ExitOpen);
		Assert.Equal(1, GameObject.Find("Exit").GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void StepsOutOfOrderDoNothing()
	{
		Level007Controller c = Build();
		Shake();
		Assert.False(c.capOpen.activeSelf);
		// Dragging the cart with nothing fitted is expected to leave the exit shut even after 3 s.
		Drag(c.telega.transform.position, Vector3.zero);
		Step(3);
		Assert.False(ExitOpen);
	}
}

public class Level008Test {
	/// <summary>
	/// Each Build fills this again, so each test uses the items of its own scene.
	/// </summary>
	static GameObject[] items;

	static Level008Controller Build()
	{
		Level008Controller c = Level<Level008Controller>(8);
		c.horse = Obj("horse", 1, 0);
		c.knutAudio = N("knut");
		c.pokrivalo = N("pokrivalo", false);
		c.sedlo = N("sedlo", false);
		c.uzda = N("uzda", false);
		Level008Comb comb = Obj("comb", -3, 2, -1).AddComponent<Level008Comb>();
		comb.horse = c.horse;
		comb.muds = new[] { Obj("mud1", 1, 1), Obj("mud2", 1, -1) };
		items = new GameObject[4];
		string[] uses = { "showPokrivalo", "showSedlo", "showUzda", "hideHorse" };
		// Item i is built with uses[i] and the horse as its target, at x from -3 to 0 and y -2;
		// Build picks all four.
		for (int i = 0; i < 4; i++) {
			items[i] = Item("item" + i, -3 + i, -2, uses[i], c.horse);
		}
		Step();
		Pick(items);
		return c;
	}

	[Fact]
	public void CleanHorseDressedLeavesAndExitOpens()
	{
		Level008Controller c = Build();
		Level008Comb comb = Object.FindObjectOfType<Level008Comb>();
		Down(comb.transform.position);
		// The pointer stays down on the comb while the comb meets each mud twice; isHorseCleaned
		// is checked after the release.
		foreach (GameObject mud in comb.muds) {
			Meet(comb.gameObject, mud);
			Meet(comb.gameObject, mud);
		}
		Up();
		Assert.True(comb.isHorseCleaned);
		foreach (GameObject item in items) {
			Use(item, c.horse);
		}
		Assert.True(c.sedlo.activeSelf && c.uzda.activeSelf);
		Step(2.5f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void ItemsStayBeforeCleaning()
	{
		Level008Controller c = Build();
		// Before the comb has cleaned the horse, using the first item is expected to leave it in
		// its slot and keep pokrivalo hidden.
		Use(items[0], c.horse);
		Assert.True(InSlot(items[0]));
		Assert.False(c.pokrivalo.activeSelf);
	}
}

public class Level009Test {
	static Level009Controller Build()
	{
		Level009Controller c = Level<Level009Controller>(9);
		c.gameObject.AddComponent<BoxCollider2D>();
		c.bariel = N("bariel");
		c.gun1 = N("gun1");
		c.gun2 = N("gun2", false);
		Obj("shot", 0, 0, 0, c.gun2, false);
		c.hole = N("hole");
		c.perezaryadka = N("perezaryadka");
		// All four screws share one sparks object and one wood object, so each screw's wood1 and
		// wood2 are the same; the screws sit at x -2 to 1, y 2.
		GameObject sparks = N("sparks", false), wood = N("wood");
		for (int i = 1; i <= 4; i++) {
			Level009Shurup s = Obj("shurup" + i, -3 + i, 2, -1).AddComponent<Level009Shurup>();
			s.sparks = sparks;
			s.wood1 = s.wood2 = wood;
		}
		Step();
		return c;
	}

	[Fact]
	public void FourScrewsShotOpenExit()
	{
		Level009Controller c = Build();
		// Three taps on the barrel, 0.2 s apart, are expected to hide it; gun2 is checked 2.2 s
		// after showPistol.
		for (int i = 0; i < 3; i++) {
			c.tapToBariel();
			Step(0.2f);
		}
		Assert.False(c.bariel.activeSelf);
		c.showPistol();
		Step(2.2f);
		Assert.True(c.gun2.activeSelf);
		for (int i = 1; i <= 4; i++) {
			Tap(GameObject.Find("shurup" + i));
		}
		Assert.True(c.isWood1Dead && c.isWood2Dead);
		Step(2);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void ScrewsIgnoreTapsBeforeGun()
	{
		Build();
		GameObject s = GameObject.Find("shurup1");
		// Before the gun is out, a tap is expected to leave the screw showing.
		Tap(s);
		Assert.True(s.activeSelf);
	}
}

public class Level010Test {
	static Level010Controller Build()
	{
		Level010Controller c = Level<Level010Controller>(10);
		c.gameObject.AddComponent<ShakeListener>().shakeMessage = "eagleFly";
		// The controller's ShakeListener starts disabled; the shake in
		// EagleFlightRopeAndWheelFreeKey comes only after Build has picked all three items.
		c.GetComponent<ShakeListener>().enabled = false;
		c.sprEgles = new Sprite[2];
		c.eagle = Obj("eagle", 0, 2);
		c.krukTop = N("krukTop", false);
		c.wheel2 = N("wheel2", false);
		c.ropes = N("ropes", false);
		c.cherep = Obj("cherep", -2, 0.5f);
		c.rope2 = N("rope2");
		c.rope3 = N("rope3");
		c.doorlock = Off(Obj("doorlock", 3, 0));
		c.key = Item("key", -1, 0, "openDoor", c.doorlock);
		// The key's collider starts off; the key is picked only after the wheel drag has shown the
		// hidden lock.
		c.key.GetComponent<BoxCollider2D>().enabled = false;
		c.wheel = Obj("wheel", 2, 1);
		c.wheel.AddComponent<Level010Wheel>();
		string[] uses = { "showKruckTop", "showWheelRight", "showRope" };
		for (int i = 0; i < 3; i++) {
			// Items 0 to 2 carry showKruckTop, showWheelRight and showRope for the eagle, and each
			// sends addEntity when it is picked.
			Item("item" + i, -3 + i, 1.5f, uses[i], c.eagle).GetComponent<Entity>().pickUpMessage = "addEntity";
		}
		Step();
		Pick(GameObject.Find("item0"), GameObject.Find("item1"), GameObject.Find("item2"));
		return c;
	}

	[Fact]
	public void EagleFlightRopeAndWheelFreeKey()
	{
		Level010Controller c = Build();
		Shake();
		for (int i = 0; i < 3; i++) {
			Use(GameObject.Find("item" + i), c.eagle);
		}
		Assert.True(c.ropes.activeSelf);
		Drag(c.wheel.transform.position, new Vector3(2, -1, 0));
		Assert.True(c.doorlock.activeSelf);
		Pick(c.key);
		Use(c.key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void RestingEagleKeepsItem()
	{
		Level010Controller c = Build();
		GameObject item = GameObject.Find("item0");
		// No shake has sent the eagle off, so the item is expected to stay in its slot and krukTop
		// to stay hidden.
		Use(item, c.eagle);
		Assert.True(InSlot(item));
		Assert.False(c.krukTop.activeSelf);
	}
}

public class Level012Test {
	static Level012Controller Build()
	{
		Level012Controller c = Level<Level012Controller>(12);
		c.luk = N("luk");
		c.bochka = Obj("bochka", -2, 0, -1);
		c.bochka.AddComponent<DragListener>();
		c.bochka.AddComponent<Level012Bochka>();
		Step();
		return c;
	}

	static void BarrelOverTrum(GameObject bochka)
	{
		// Holds the barrel over a new trum at (1, 0), reports the meeting and lets go.
		GameObject trum = Obj("trum", 1, 0);
		Drag(bochka.transform.position, trum.transform.position, false);
		Meet(bochka, trum);
		Up();
	}

	[Fact]
	public void HatchFirstThenBarrelOpensExit()
	{
		Level012Controller c = Build();
		c.clickToLuk();
		BarrelOverTrum(c.bochka);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void BarrelWaitsOverShutHatch()
	{
		Level012Controller c = Build();
		BarrelOverTrum(c.bochka);
		// With the hatch shut, the exit stays closed for 2 s; clickToLuk then opens it within a
		// second, so the two steps work in either order.
		Step(2);
		Assert.False(ExitOpen);
		c.clickToLuk();
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level026Test {
	static GameObject Tool(string name, float x, string use, GameObject target)
	{
		// The item's Entity also gets the target as its receiver, and the item is picked at once.
		GameObject go = Item(name, x, 2, use, target);
		go.GetComponent<Entity>().receiver = target;
		Pick(go);
		return go;
	}

	[Fact]
	public void CannonShotBreaksWallSmokeStaysGone()
	{
		Level026Controller c = Level<Level026Controller>(26);
		c.smoke = N("smoke", false);
		GameObject p = Obj("pushka", -1, 0);
		Level026Pushka_state1 s = p.AddComponent<Level026Pushka_state1>();
		p.AddComponent<ShakeListener>().shakeMessage = "showBariel";
		p.GetComponent<ShakeListener>().receiver = p;
		Off(Obj("fire", 0, 0, 0, p, false));
		// The controller's smoke, checked at the end, is a different object from this smoke built
		// with p.
		Off(Obj("smoke", 0, 0, 0, p, false));
		s.arrCores = new[] { Obj("core1", -3, 1) };
		s.bariel = N("bariel");
		s.zalpAudio = s.movingAudio = N("audio");
		s.wall = N("wall");
		Step();
		Drag(p.transform.position, new Vector3(0, 0, 0), false);
		Step(0.5f);
		Up();
		// Held at x 0 for half a second and then dropped, the cannon is expected at x 1, not where
		// the pointer let go.
		Assert.Equal(1, p.transform.position.x);
		Use(Tool("poroh", -2, "porohToPushka", p), p);
		Use(Tool("stick", -1, "stickToPuskaStep", p), p);
		Meet(s.arrCores[0], p);
		Assert.False(s.arrCores[0].activeSelf);
		Tap(p);
		Shake();
		Step(0.5f);
		// The shake is expected to move the barrel from x 0 to about -2 within half a second; the
		// 2 asks for two decimal places.
		Assert.Equal(-2, s.bariel.transform.position.x, 2);
		Use(Tool("torch", 0, "fakelToPushka", p), p);
		Assert.True(s.isPushkaFire);
		Step(3.5f);
		Assert.False(s.wall.activeSelf);
		Assert.True(ExitOpen);
		Step(5);
		// Five seconds after the wall falls, the controller's smoke is expected to be fully
		// transparent.
		Assert.Equal(0, c.smoke.GetComponent<SpriteRenderer>().color.a);
	}
}

public class Level027Test {
	static Level027Controller Build()
	{
		Level027Controller c = Level<Level027Controller>(27);
		c.wood = Obj("wood", 1, 0);
		c.lopata = Obj("lopata", -1, 0, -1);
		DragListener d = c.lopata.AddComponent<DragListener>();
		d.dragAreaFrom = new Vector2(-1, -1);
		// The drag area is the line x -1, y -1 to 0, so the shovel hardly moves while it is stuck.
		d.dragAreaTo = new Vector2(-1, 0);
		Level027Lopata l = c.lopata.AddComponent<Level027Lopata>();
		l.toolbox = N("toolbox");
		l.ring = l.ring_part = Obj("ring", -1, 1);
		Step();
		return c;
	}

	[Fact]
	public void AxeFreesShovelAndExitOpens()
	{
		Level027Controller c = Build();
		GameObject axe = Item("axe", -3, 2, "axToWood", c.wood);
		axe.GetComponent<Entity>().pickUpMessage = "rotateTopor";
		Pick(axe);
		// Three uses on the wood are expected to use the axe up and hide it.
		for (int i = 0; i < 3; i++) {
			Use(axe, c.wood);
		}
		Assert.False(axe.activeSelf);
		Drag(c.lopata.transform.position, new Vector3(0, 2, 0), false);
		// Once the wood is cut, the shovel is expected to follow the pointer to y 2, above its
		// drag area.
		Assert.Equal(2, c.lopata.transform.position.y, 3);
		Meet(c.lopata, GameObject.Find("ring"), false);
		Up();
		Step(2);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void ShovelNotFreeGoesBack()
	{
		Level027Controller c = Build();
		Drag(c.lopata.transform.position, new Vector3(0, 2, 0));
		Step(0.2f);
		// A shovel that was not freed is expected back at its start, (-1, 0, -1), 0.2 s after
		// release.
		Assert.Equal(new Vector3(-1, 0, -1), c.lopata.transform.position);
		Step(2);
		Assert.False(ExitOpen);
	}
}

public class Level028Test {
	[Fact]
	public void PiratesLeaveAndSwordFreesPrisoner()
	{
		Level028Controller c = Level<Level028Controller>(28);
		c.gameObject.AddComponent<ShakeListener>().shakeMessage = "pirateToTrum";
		c.monkey = Obj("monkey", 2, 2);
		c.zamok = Obj("zamok", 3, 1);
		c.rope = Obj("rope", 1, 2);
		c.cap = Item("cap", -3, 1, "capToMonkey", c.monkey);
		c.key = Item("key", -1, 1, "keyToZamok", c.zamok);
		c.sword = Off(Item("sword", 0, 2, "onSwordToRope", c.rope));
		// Cap and key start unpickable, and Level033Test shows that Pick then leaves an item out
		// of the slot. So the cap is picked only after onCapClick, and the key only after the cap
		// has gone to the monkey.
		c.cap.GetComponent<Entity>().clickToPickUp = c.key.GetComponent<Entity>().clickToPickUp = false;
		c.luk = N("luk");
		c.pirateLeft = N("pirateLeft");
		c.pirateRight = N("pirateRight");
		c.plennuy = N("plennuy");
		Step();
		c.onCapClick();
		Step(1);
		Pick(c.cap);
		Use(c.cap, c.monkey);
		Step(1);
		Pick(c.key);
		Use(c.key, c.zamok);
		Shake();
		Step(0.5f);
		Shake();
		Step(0.5f);
		c.onLukClose();
		Pick(c.sword);
		Use(c.sword, c.rope);
		Assert.False(c.rope.activeSelf);
		Step(2.5f);
		Assert.True(ExitOpen);
		// A shake after the exit has opened: pirateRight is expected at y -3, the sword gone and
		// the controller's ShakeListener removed.
		Shake();
		Step(1);
		Assert.Equal(-3, c.pirateRight.transform.position.y, 3);
		Assert.False(c.sword.activeSelf);
		Assert.Null(c.GetComponent<ShakeListener>());
	}
}

public class Level029Test {
	static Level029Controller Build()
	{
		Level029Controller c = Level<Level029Controller>(29);
		c.cowboy = Obj("CowBoy", 2, 1);
		Obj("shot", 0, 0, 0, c.cowboy, false);
		c.attack = N("attack", false);
		c.aim = N("aim", false);
		c.vintovka = N("vintovka", false);
		c.blood = N("blood", false);
		c.collider = Obj("collider", 2, 1);
		c.collider.AddComponent<Level029Collider>();
		for (int i = 0; i < 3; i++) {
			// The parts have no target. Each pick sends checkAvtomat, and after all three,
			// vintovka shows and part0 can no longer be found.
			Item("part" + i, -3 + i, 1.5f, null).GetComponent<Entity>().pickUpMessage = "checkAvtomat";
		}
		Step();
		Pick(GameObject.Find("part0"), GameObject.Find("part1"), GameObject.Find("part2"));
		Step(1);
		Assert.True(c.vintovka.activeSelf);
		Assert.Null(GameObject.Find("part0"));
		c.showAim();
		return c;
	}

	[Fact]
	public void CowboyInSightShotOpensExit()
	{
		Level029Controller c = Build();
		Meet(c.collider, c.cowboy);
		// Build has already called showAim once; after the collider meets the cowboy, this further
		// call is expected to show blood.
		c.showAim();
		Assert.True(c.blood.activeSelf);
		Step(3.5f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void MissOnlySounds()
	{
		Level029Controller c = Build();
		c.showAim();
		Assert.False(c.blood.activeSelf);
		// Between Build's call and this one, vintovka's AudioSource is expected to have played
		// once, with no blood and no exit after 4 s.
		Assert.Equal(1, c.vintovka.GetComponent<AudioSource>().playCount);
		Step(4);
		Assert.False(ExitOpen);
	}
}

public class Level030Test {
	static Level030Controller Build()
	{
		Level030Controller c = Level<Level030Controller>(30);
		c.window = Obj("window", 2, 2);
		c.paper = N("paper", false);
		c.doorlock = Off(Obj("doorlock", 3, 0));
		c.stone = Item("stone", -2, 1, "stoneToWindow", c.window);
		Step();
		Pick(c.stone);
		Use(c.stone, c.window);
		Assert.True(c.paper.activeSelf);
		return c;
	}

	[Fact]
	public void PaperReadStoneMovedKeyOpensExit()
	{
		Level030Controller c = Build();
		c.scalePaper();
		c.hideStone();
		GameObject key = Item("key", 0, 2, "openDoor", c.doorlock);
		Pick(key);
		Use(key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void StoneBeforePaperDoesNothing()
	{
		Level030Controller c = Build();
		// The doorlock started hidden through Off; hideStone before scalePaper is expected to
		// leave it hidden.
		c.hideStone();
		Assert.False(c.doorlock.activeSelf);
	}
}

public class Level031Test {
	[Fact]
	public void SwipeFireOutSmokeAndKeyOpenExit()
	{
		Level031Controller c = Level<Level031Controller>(31);
		c.smoke = Obj("smoke", 0, 2);
		c.doorlock = Obj("doorlock", 3, 0);
		GameObject key = Off(Item("key", 0, 1, "openDoor", c.doorlock));
		GameObject koster = Obj("koster", -2, 0);
		Level031Koster k = koster.AddComponent<Level031Koster>();
		k.key = key;
		k.swipeAudio = N("swipe");
		GameObject can = Obj("can", 2, -1, -1);
		can.AddComponent<DragListener>();
		Level031WateringCan w = can.AddComponent<Level031WateringCan>();
		w.water = N("water", false);
		w.koster = koster;
		w.smoke = N("fireSmoke");
		GameObject canCollider = Obj("can_collider", 2, 1), part2 = Obj("kaster_part2", -2, 1);
		Step();
		// Four swipes across the fire toward (-1, 0), 0.3 s apart, are expected to show the key.
		for (int i = 0; i < 4; i++) {
			Drag(koster.transform.position, new Vector3(-1, 0, 0));
			Step(0.3f);
		}
		Assert.True(key.activeSelf);
		Down(can.transform.position);
		// While the can is held, it meets can_collider and kaster_part2 in turn, five meetings 0.2
		// s apart. The fire's collider is then expected to be on before the can meets the fire.
		foreach (GameObject go in new[] { canCollider, part2, canCollider, part2, canCollider }) {
			Meet(can, go);
			Step(0.2f);
		}
		Assert.True(koster.GetComponent<BoxCollider2D>().enabled);
		Meet(can, koster);
		Up();
		Assert.False(w.smoke.activeSelf);
		c.hideSmoke();
		Pick(key);
		Use(key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level032Test {
	[Fact]
	public void TrapHeldBearBandagedBellOpensExit()
	{
		Level032Controller c = Level<Level032Controller>(32);
		c.trap_closed = Obj("trap", 1, 1);
		c.hammer2 = N("hammer2", false);
		c.bandage = N("bandage", false);
		c.bear = Obj("bear", 2, 0);
		// The bear's collider starts off; the hammer is used twice on the trap before hammer2 is
		// expected to show.
		c.bear.GetComponent<BoxCollider2D>().enabled = false;
		c.bell = Obj("bell", -2, 2);
		c.hammer = Item("hammer", -3, 1, "hammerToTrap", c.trap_closed);
		GameObject bandage = Item("bandageItem", -2, 1, "bandageToBear", c.bear);
		Step();
		Pick(c.hammer, bandage);
		Use(c.hammer, c.trap_closed);
		Use(c.hammer, c.trap_closed);
		Assert.True(c.hammer2.activeSelf);
		c.clickToTrap();
		Assert.False(c.trap_closed.activeSelf);
		Use(bandage, c.bear);
		c.clickToBell();
		Step(5);
		Assert.True(ExitOpen);
	}
}

public class Level033Test {
	[Fact]
	public void CatEatsKeyOpensLockAndExit()
	{
		Level033Controller c = Level<Level033Controller>(33);
		c.cat = Obj("cat", 2, 1);
		c.zamok = Obj("zamok", 3, 0);
		c.chicken = c.rope = c.cep = c.doorlock = c.rusalka = N("scene");
		c.key = Item("key", 0, 1, "openLock", c.zamok);
		c.key.GetComponent<Entity>().clickToPickUp = false;
		GameObject chicken = Item("chickenItem", -2, 1, "chickenToPos", c.cat);
		Step();
		Pick(chicken, c.key);
		// With clickToPickUp off, Pick leaves the key out of the slot; the key can be picked after
		// the chicken goes to the cat and 0.5 s pass.
		Assert.False(InSlot(c.key));
		Use(chicken, c.cat);
		Step(0.5f);
		Pick(c.key);
		Use(c.key, c.zamok);
		Step(2.5f);
		Assert.True(ExitOpen);
	}
}
