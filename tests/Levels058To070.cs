/*
 * Plays levels 58 to 70 with the same pattern. A builder wires a level controller to objects made
 * with Obj and Item, and each test then replays taps, drags, contacts and direct controller calls,
 * with Step waits between them. Builders such as Scene and Arrows are shared by every test of
 * their level, so a level's paths run from the same setup. Winning paths assert ExitOpen. Losing
 * paths check what is left afterwards instead: a shaiba count, an emptied or restarted pass
 * string, a played error sound, a cleared line, restored positions, a requested reload or the
 * show_menu trigger.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Level058Test {
	static Level058Controller Scene()
	{
		// The password "12" fits the row sizes built below. Row r holds r + 1 shaiba children, so
		// row 0 has one and row 1 has two, each placed at (i, r) under its row.
		Level058Controller c = Level<Level058Controller>(58);
		c.desk = Obj("desk", collider: false);
		c.magicAudio = Obj("magic", collider: false);
		c.strPassword = "12";
		c.arrRows = new GameObject[2];
		for (int r = 0; r < 2; r++) {
			Level058Row row = (c.arrRows[r] = Obj("row" + r, 0, r)).AddComponent<Level058Row>();
			row.arrShaiba = new GameObject[r + 1];
			for (int i = 0; i <= r; i++) {
				(row.arrShaiba[i] = Obj("shaiba", i, r, 0, row.gameObject, false)).AddComponent<Level058Shaiba>();
			}
		}
		Step();
		return c;
	}

	[Fact]
	public void RowsTappedToTheCodeOpenTheExit()
	{
		Level058Controller c = Scene();
		// The desk is scaled first. Then row 0 is tapped once and row 1 twice, matching the digits
		// 1 and 2, and three seconds later the exit is open.
		c.scaleDesk();
		Tap(c.arrRows[0]);
		Tap(c.arrRows[1]);
		Tap(c.arrRows[1]);
		Step(3);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void AnEmptiedRowResetsWithoutOpening()
	{
		Level058Controller c = Scene();
		// Row 1 is tapped three times, one more than its two shaiba. After 1.1 seconds it has none
		// left, and the later tap on row 0 must not open the exit.
		for (int i = 0; i < 3; i++) {
			Tap(c.arrRows[1]);
		}
		Step(1.1f);
		Assert.Equal(0, c.arrRows[1].GetComponent<Level058Row>().getLeftShaibaCount());
		Tap(c.arrRows[0]);
		Step(3);
		Assert.False(ExitOpen);
	}
}

public class Level059Test {
	/// <summary>
	/// Builds the given number of monkeys, each with the given number of stones. Monkey i has a
	/// pedestal at (2i, -2), a rock child at (2i, 2) and stones filling arrStones from index i *
	/// stones. Scene(2, 1) therefore uses indices 0 and 1, one per monkey, while Scene(1, 2) puts
	/// both indices on the single monkey.
	/// </summary>
	static Level059Controller Scene(int monkeys, int stones)
	{
		Level059Controller c = Level<Level059Controller>(59);
		GameObject man = Obj("man", 0, -1);
		c.arrMonkeys = new GameObject[monkeys];
		c.arrPedestals = new GameObject[monkeys];
		c.arrStones = new GameObject[monkeys * stones];
		for (int i = 0; i < monkeys; i++) {
			(c.arrPedestals[i] = Obj("pedestal", 2 * i, -2)).AddComponent<Level059Pedestal>().man = man;
			Level059Monkey m = (c.arrMonkeys[i] = Obj("monkey", collider: false)).AddComponent<Level059Monkey>();
			m.arrStones = new GameObject[stones];
			for (int j = 0; j < stones; j++) {
				m.arrStones[j] = c.arrStones[i * stones + j] = Obj("stone", collider: false);
			}
			// Each rock is made a child of its monkey and shares the single man with every
			// pedestal, and each gets its own blood object.
			Level059Rock rock = Obj("rock", 2 * i, 2, 0, m.gameObject).AddComponent<Level059Rock>();
			rock.man = man;
			rock.blood = Obj("blood", collider: false);
		}
		Step();
		return c;
	}

	[Fact]
	public void EveryStoneThrownOpensTheExit()
	{
		Level059Controller c = Scene(2, 1);
		// 5.5 seconds lets the monkeys finish preparing. The man is then tapped to pedestal 1 and
		// meets it, and 4.5 seconds later the exit is open.
		Step(5.5f);
		Assert.False(c.isMonkeyPrepare);
		Tap(c.arrPedestals[1]);
		Meet(GameObject.Find("man"), c.arrPedestals[1]);
		Step(4.5f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void TwoHitsFellTheManAndShowTheMenu()
	{
		Level059Controller c = Scene(1, 2);
		Step(2.1f);
		// With one monkey and two stones, the rock hits the man at 2.1 seconds and again three
		// seconds later. 1.5 seconds after the second hit, hp_man is 0, the menu trigger has fired
		// and the exit stays closed.
		Meet(GameObject.Find("rock"), GameObject.Find("man"));
		Step(3);
		Meet(GameObject.Find("rock"), GameObject.Find("man"));
		Step(1.5f);
		Assert.Equal(0, c.hp_man);
		Assert.Contains("show_menu", GameObject.Find("main_menu").GetComponent<Animator>().triggers);
		Assert.False(ExitOpen);
	}
}

public class Level060Test {
	static Level060Controller Scene()
	{
		Level060Controller c = Level<Level060Controller>(60);
		c.desk = Obj("desk", collider: false);
		c.errorAudio = Obj("error", collider: false);
		c.magicAudio = Obj("magic", collider: false);
		c.arrStones = new GameObject[4];
		// The buttons are named but_1 to but_4 and placed at x 0 to 3, and currentPass is read
		// back as these names.
		for (int i = 0; i < 4; i++) {
			(c.arrStones[i] = Obj("but_" + (i + 1), i, 1)).AddComponent<Level060Stone>();
		}
		Step();
		return c;
	}

	[Fact]
	public void ButtonsFourToOneOpenTheExit()
	{
		Level060Controller c = Scene();
		c.scaleDesk();
		// The winning order counts down from index 3 to 0, that is but_4, but_3, but_2, but_1. The
		// exit is open 3.1 seconds later.
		for (int i = 3; i >= 0; i--) {
			Tap(c.arrStones[i]);
		}
		Step(3.1f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void AWrongEntryErrsAndResetsTheButtons()
	{
		Level060Controller c = Scene();
		// Tapping in forward order errs exactly once. The next tap on but_1 starts a fresh entry,
		// so currentPass holds only that name.
		for (int i = 0; i < 4; i++) {
			Tap(c.arrStones[i]);
		}
		Assert.Equal(1, c.errorAudio.GetComponent<AudioSource>().playCount);
		Tap(c.arrStones[0]);
		Assert.Equal("but_1", c.currentPass);
	}
}

public class Level061Test {
	[Fact]
	public void ReadyEnginePulledThriceMowsAndGivesTheKey()
	{
		Level061Controller c = Level<Level061Controller>(61);
		// The leika, cap and kanistra shown on the mower start hidden. The ruchka and the mower
		// component share one rope and one smoke object, and the key cannot be clicked up.
		GameObject mower = Obj("kosilka", 2, 0), smoke = Off(Obj("smoke", collider: false)), rope = Obj("rope", collider: false);
		c.leikaInKosilka = Off(Obj("leika_in", collider: false));
		c.capOnKosilka = Off(Obj("cap_on", collider: false));
		c.konistra = Off(Obj("kanistra_in", collider: false));
		c.doorlock = Obj("doorlock", 3, 1, -1);
		GameObject leika = Item("leika", -3, 2, "leikaToKosilka", mower);
		GameObject kanistra = Item("kanistra", -2, 2, "kanistraToKosilka", mower);
		GameObject cap = Item("cap", -1, 2, "capToKosilka", mower);
		GameObject key = Item("key", 0, 2, "openDoor", c.doorlock);
		key.GetComponent<Entity>().clickToPickUp = false;
		Level061Ruchka r = Obj("ruchka", -2, 0).AddComponent<Level061Ruchka>();
		r.rope = rope;
		r.smoke = smoke;
		r.kosilka = mower;
		Level061Kosilka k = mower.AddComponent<Level061Kosilka>();
		k.smoke = smoke;
		k.rope = rope;
		k.key = key;
		// The grass array is left empty, and the mowing is covered by the 8.5-second wait after
		// the mower is dragged.
		k.arrTrava = new GameObject[0];
		Step();
		// The cap is clicked first. After the leika, kanistra and cap have each been used on the
		// mower, isEngineReady must be true.
		c.clickToCap();
		Pick(leika, kanistra, cap);
		Use(leika, mower);
		Use(kanistra, mower);
		Use(cap, mower);
		Assert.True(c.isEngineReady);
		// Three pulls, each a drag from the ruchka at (-2, 0) to (-3, 1) with half a second
		// between them, must make the smoke active.
		for (int i = 0; i < 3; i++) {
			Drag(new Vector3(-2, 0), new Vector3(-3, 1));
			Step(0.5f);
		}
		Assert.True(smoke.activeSelf);
		// The mower is dragged to (3, 0), and after 8.5 seconds the key can be picked and used on
		// the doorlock.
		Drag(mower.transform.position, new Vector3(3, 0));
		Step(8.5f);
		Pick(key);
		Use(key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level062Test {
	[Fact]
	public void SmokeCalmsTheBeeAndTheHiveGivesTheKey()
	{
		Level062Controller c = Level<Level062Controller>(62);
		GameObject smoker = Obj("smoker", 2, 0), smoke = Off(Obj("smoke", collider: false));
		c.smokerCap = Obj("smoker_cap", 2, 1);
		c.treeOnSmoker = Off(Obj("tree_on", collider: false));
		c.fire = Off(Obj("fire", 2, 1));
		c.uley_cap = Obj("uley_cap", -3, 2);
		// The hive cap starts with its collider off and the key starts hidden, so the hive can
		// only be opened after the smoke step below.
		c.uley_cap.GetComponent<BoxCollider2D>().enabled = false;
		c.doorlock = Obj("doorlock", 3, 1, -1);
		c.key = Off(Item("key", -3, 0, "openDoor", c.doorlock));
		c.matches = Item("matches", -1, 1, "matchesToSmoker", smoker);
		c.tree = Item("tree", 0, 1, "treeToSmoker", smoker);
		Level062SmokerCap sc = c.smokerCap.AddComponent<Level062SmokerCap>();
		sc.fire = c.fire;
		sc.smoke = smoke;
		smoke.AddComponent<Level062Smoke>().uley_cap = c.uley_cap;
		Step();
		// Clicking a bush puts the tree into a slot within 0.7 seconds, so the tree is used on the
		// smoker without a Pick.
		c.clickToTree(Obj("bush"));
		Step(0.7f);
		Assert.True(InSlot(c.tree));
		c.clickToSmokerCap();
		Step(0.7f);
		Pick(c.matches);
		Use(c.tree, smoker);
		Use(c.matches, smoker);
		// The fire meets the smoker cap before the smoke meets a p4ela object. After those two
		// contacts, the hive cap's collider must be enabled.
		Meet(c.fire, c.smokerCap);
		Meet(smoke, Obj("p4ela"));
		Assert.True(c.uley_cap.GetComponent<BoxCollider2D>().enabled);
		c.clickToUleyCap();
		Pick(c.key);
		Use(c.key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level063Test {
	[Fact]
	public void KeyOffTheMatOpensTheLockAndTheLetterZooms()
	{
		Level063Controller c = Level<Level063Controller>(63);
		c.postLock = Obj("post_lock", 2, 0);
		c.capOpen = Off(Obj("cap_open", collider: false));
		c.capClose = Obj("cap_close", collider: false);
		c.letter = Off(Obj("letter", collider: false));
		c.letter_col = Off(Obj("letter_col", collider: false));
		// The mat and the key share the point (-2, 1).
		GameObject mat = Obj("kovrik", -2, 1), key = Item("key", -2, 1, "keyToLock", c.postLock);
		mat.AddComponent<Level063Kovrik>();
		Step();
		// While the mat is in contact with the key, tapping the key does not put it in a slot.
		// Once that contact ends, the key can be picked and used on the post lock.
		Meet(mat, key);
		Tap(key);
		Assert.False(InSlot(key));
		Meet(mat, key, false);
		Pick(key);
		Use(key, c.postLock);
		Step(2);
		Assert.True(c.letter.activeSelf);
		// Two seconds after the lock is opened the letter is active. scaleLetter then shows
		// letter_col within 1.1 seconds and leaves the letter's x scale at 1.
		c.scaleLetter();
		Step(1.1f);
		Assert.True(c.letter_col.activeSelf);
		Assert.Equal(1, c.letter.transform.localScale.x);
	}
}

public class Level064Test {
	[Fact]
	public void PartsGoOnAfterPartThreeAndTheTelescopeShowsTheSky()
	{
		Level<Level064Controller>(64);
		Level064Teleskop t = Obj("teleskop", 2, 0).AddComponent<Level064Teleskop>();
		t.teleskop_part3 = Off(Obj("part3", collider: false));
		t.teleskop_part1 = Off(Obj("part1", collider: false));
		t.teleskop_part4 = Off(Obj("part4", collider: false));
		t.nebo = Off(Obj("nebo", collider: false));
		GameObject[] p = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// "134"[i] names the three parts Teleskop_1, Teleskop_3 and Teleskop_4. Each part has
			// the telescope as its receiver and sendItem set.
			p[i] = Item("Teleskop_" + "134"[i], i - 2, 2, "partsToTeleskop", t.gameObject);
			p[i].GetComponent<Entity>().receiver = t.gameObject;
			p[i].GetComponent<Entity>().sendItem = true;
		}
		Step();
		Pick(p);
		// Part 1, used first, stays in its slot. After part 3 has been used, part 1 is used again
		// and becomes inactive, and once part 4 goes on its piece on the telescope is active.
		Use(p[0], t.gameObject);
		Assert.True(InSlot(p[0]));
		Use(p[1], t.gameObject);
		Use(p[0], t.gameObject);
		Use(p[2], t.gameObject);
		Assert.True(t.teleskop_part4.activeSelf && !p[0].activeSelf);
		// Tapping the telescope shows the sky, and hideNebo hides it again.
		Tap(t.gameObject);
		Assert.True(t.nebo.activeSelf);
		t.hideNebo();
		Assert.False(t.nebo.activeSelf);
	}

	[Fact]
	public void ALinedPointEnteredOutOfOrderClearsTheLines()
	{
		Level064Controller c = Level<Level064Controller>(64);
		c.errorAudio = Obj("error", collider: false);
		c.arrPoints = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// Each point gets a LineObject child that holds a LineRenderer, created without a
			// collider.
			GameObject o = Obj("LineObject", i, 1, 0, c.arrPoints[i] = Obj("point" + i, i, 1), false);
			o.AddComponent<LineRenderer>();
			o.AddComponent<Level064LineObject>();
		}
		Level064Collider col = (c.collider = Obj("collider", -3, 0)).AddComponent<Level064Collider>();
		Step();
		// Entering point 0 and then point 1 leaves a line on point 0. Entering point 0 again
		// clears that line, its renderer, the drawing flag and the pass, and the error plays once.
		Meet(c.collider, c.arrPoints[0]);
		Meet(c.collider, c.arrPoints[1]);
		Level064LineObject line = c.arrPoints[0].transform.FindChild("LineObject").GetComponent<Level064LineObject>();
		Assert.True(line.isLineExist);
		Meet(c.collider, c.arrPoints[0]);
		Assert.False(line.isLineExist || line.lineRenderer.enabled || col.isLineDrawing);
		Assert.Equal("", c.currentPass);
		Assert.Equal(1, c.errorAudio.GetComponent<AudioSource>().playCount);
	}
}

public class Level065Test {
	[Fact]
	public void EveryPageInTheOutlineBringsTheRainbowAndTheExit()
	{
		Level065Controller c = Level<Level065Controller>(65);
		c.box = Obj("box", 2, 0);
		c.ochertanie = Obj("ochertanie", -2, 1);
		// list4 starts hidden, and openBox is called before it is picked together with list1. Both
		// pages are then used on the outline.
		c.list4 = Off(Item("list4", 2, 0, "listToOchertanie", c.ochertanie));
		c.raduga = Off(Obj("raduga", collider: false));
		c.magicAudio = Obj("magic", collider: false);
		c.gnome = Obj("gnome", collider: false);
		c.arrLists = new[] { Off(Obj("l1", collider: false)), Off(Obj("l2", collider: false)) };
		GameObject page = Item("list1", 0, 1, "listToOchertanie", c.ochertanie);
		Step();
		c.openBox();
		Pick(page, c.list4);
		Use(page, c.ochertanie);
		Use(c.list4, c.ochertanie);
		// 1.1 seconds after the last page, the rainbow is active and the outline inactive. 4.5
		// seconds later the rainbow is hidden again and the exit is open.
		Step(1.1f);
		Assert.True(c.raduga.activeSelf && !c.ochertanie.activeSelf);
		Step(4.5f);
		Assert.False(c.raduga.activeSelf);
		Assert.True(ExitOpen);
	}
}

public class Level066Test {
	/// <summary>
	/// Builds a single wire tile, starting at z degrees of rotation. The magic audio, light and key
	/// start hidden.
	/// </summary>
	static Level066Controller Scene(float z)
	{
		Level066Controller c = Level<Level066Controller>(66);
		GameObject w = Obj("provod", 0, 2);
		w.transform.eulerAngles = new Vector3(0, 0, z);
		w.AddComponent<Level066Provod>();
		c.arrProvada = new[] { w };
		c.magicAudio = Off(Obj("magic", collider: false));
		c.korobka = Obj("korobka", collider: false);
		c.collider2 = Obj("collider2", 0, -1);
		c.lever = Obj("lever", collider: false);
		c.light = Off(Obj("light", collider: false));
		c.doorlock = Obj("doorlock", 3, 1, -1);
		c.key = Off(Item("key", -2, 1, "openDoor", c.doorlock));
		Step();
		return c;
	}

	[Fact]
	public void RightWireThenLeverLightsTheKeyThatOpensTheDoor()
	{
		Level066Controller c = Scene(0);
		GameObject w = c.arrProvada[0];
		// The wire is turned at most five times, 0.4 seconds per turn, and turning stops as soon
		// as the magic audio becomes active.
		for (int i = 0; i < 5 && !c.magicAudio.activeSelf; i++) {
			c.rotateGo(w);
			Step(0.4f);
		}
		Step(0.6f);
		// The lever is clicked after the wire and the extra 0.6 seconds. 0.3 seconds later the
		// light is active, and the key is picked and clicked before it opens the door.
		c.clickToLever();
		Step(0.3f);
		Assert.True(c.light.activeSelf);
		Pick(c.key);
		c.clickToKey();
		Use(c.key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void ATileThatStartsAtZeroTurnsAtTheFirstClick()
	{
		Level066Controller c = Scene(90);
		// Scenes are rebuilt until the tile's z reads 0 after the first step, even though 90 was
		// set. From that start, one turn leaves the tile at 270 degrees.
		while (c.arrProvada[0].transform.eulerAngles.z != 0) {
			c = Scene(90);
		}
		c.rotateGo(c.arrProvada[0]);
		Step(0.4f);
		Assert.Equal(270, c.arrProvada[0].transform.eulerAngles.z, 3);
	}
}

public class Level067Test {
	static Level067Controller Scene()
	{
		Level067Controller c = Level<Level067Controller>(67);
		c.lever = Obj("lever", 3, 2);
		c.fonar = Obj("fonar", collider: false);
		c.successAudio = c.killAudio = Obj("audio", collider: false);
		c.arrLights = c.arrTukva = new GameObject[0];
		c.arrSprHumans = new Sprite[9];
		c.arrHumans = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			(c.arrHumans[i] = Obj("human" + (i + 1), i == 0 ? 0 : 6 - 4 * i, -3)).AddComponent<Level067Human>();
		}
		// Each test starts 4.1 seconds into the level.
		Step(4.1f);
		return c;
	}

	/// <summary>
	/// Drags a onto b with the drag held, lets them meet, releases with Up, and then waits 0.7
	/// seconds before the next action.
	/// </summary>
	static void Swap(GameObject a, GameObject b)
	{
		Drag(a.transform.position, b.transform.position, false);
		Meet(a, b);
		Up();
		Step(0.7f);
	}

	[Fact]
	public void SwappedOntoTheirSpotsTheyWinAndTheExitOpens()
	{
		Level067Controller c = Scene();
		// arrHumans[0] is swapped with arrHumans[1], then arrHumans[1] with arrHumans[2]. After
		// the lever, the exit is open within 5.1 seconds.
		Swap(c.arrHumans[0], c.arrHumans[1]);
		Swap(c.arrHumans[1], c.arrHumans[2]);
		c.clickToLever();
		Step(5.1f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void DraggedOverAnotherAndAwayItGoesBackWithoutASwap()
	{
		Level067Controller c = Scene();
		GameObject a = c.arrHumans[0], b = c.arrHumans[1];
		Vector3 aPos = a.transform.position, bPos = b.transform.position;
		// a is dragged onto b, enters and leaves contact with it, and moves to (0, 1) before
		// release. Both must be back at their start positions, so no swap happened.
		Drag(aPos, bPos, false);
		Meet(a, b);
		Meet(a, b, false);
		Move(new Vector3(0, 1));
		Up();
		Step(0.7f);
		Assert.Equal(aPos, a.transform.position);
		Assert.Equal(bPos, b.transform.position);
	}

	[Fact]
	public void OffTheirSpotsTheyFallAndTheMenuShows()
	{
		Level067Controller c = Scene();
		// With no swaps made, clicking the lever fires show_menu within 3.1 seconds and the exit
		// stays closed.
		c.clickToLever();
		Step(3.1f);
		Assert.Contains("show_menu", GameObject.Find("main_menu").GetComponent<Animator>().triggers);
		Assert.False(ExitOpen);
	}
}

public class Level068Test {
	[Fact]
	public void DesksOffThenTheBellWhileTheCatLooksDropsTheKey()
	{
		Level068Controller c = Level<Level068Controller>(68);
		c.desk1 = Obj("desk1", -2, 1);
		c.desk2 = Obj("desk2", 0, 1);
		c.cat_sitting = Obj("cat_sitting", collider: false);
		c.cat_move = Off(Obj("cat_move", collider: false));
		c.cat_ass = Off(Obj("cat_ass", collider: false));
		c.cat_face = Off(Obj("cat_face", collider: false));
		c.bell = Obj("bell", collider: false);
		c.doorlock = Off(Obj("doorlock", 3, 1, -1));
		c.key = Item("key", 2, 2, "openDoor", c.doorlock);
		c.key.GetComponent<BoxCollider2D>().enabled = false;
		// One nail puller serves both desks. After the first desk it stays in its slot, and after
		// the second it is inactive.
		GameObject puller = Item("nail_puller", -1, 2, "nailPullerToDesk", c.desk1, c.desk2);
		Step();
		Pick(puller);
		Use(puller, c.desk1);
		Assert.True(InSlot(puller));
		Use(puller, c.desk2);
		Assert.False(puller.activeSelf);
		// The bell is tapped after a 4.1-second wait. 1.3 seconds later the key, whose collider
		// started off, is picked and used on the doorlock.
		Step(4.1f);
		c.tapToBell();
		Step(1.3f);
		Pick(c.key);
		Use(c.key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level069Test {
	/// <summary>
	/// Each letter makes an object named arrow plus that letter, with a hidden podsvet child, and
	/// clicks it, so the string gives the input order.
	/// </summary>
	static Level069Controller Arrows(string letters)
	{
		Level069Controller c = Level<Level069Controller>(69);
		c.magicAudio = Obj("magic", collider: false);
		c.errorAudio = Obj("error", collider: false);
		Step();
		foreach (char l in letters) {
			GameObject a = Obj("arrow" + l, collider: false);
			Off(Obj("podsvet", 0, 0, 0, a, false));
			c.clickToArrow(a);
		}
		return c;
	}

	[Fact]
	public void SixRightArrowsOpenTheExit()
	{
		// ABCDXY is the winning six, and 2.2 seconds later the exit is open.
		Arrows("ABCDXY");
		Step(2.2f);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void AWrongSixthArrowRestartsTheLevel()
	{
		// With only the sixth letter changed to E, the error plays once and, 0.6 seconds later,
		// the requested level equals the loaded level.
		Level069Controller c = Arrows("ABCDXE");
		Step(0.6f);
		Assert.Equal(1, c.errorAudio.GetComponent<AudioSource>().playCount);
		Assert.Equal(Application.loadedLevel, Application.requestedLevel);
	}
}

public class Level070Test {
	static Level070Controller Scene()
	{
		Level070Controller c = Level<Level070Controller>(70);
		c.errorAudio = Obj("error", collider: false);
		c.clickAudio = Obj("click", collider: false);
		c.magicAudio = Obj("magic", collider: false);
		c.desk = Obj("desk", collider: false);
		c.arrPaints = new GameObject[4];
		// The paints are named blue, red, yellow and green and placed at x 0 to 3.
		string[] n = { "blue", "red", "yellow", "green" };
		for (int i = 0; i < 4; i++) {
			(c.arrPaints[i] = Obj(n[i], i, collider: false)).AddComponent<Level070Paint>();
		}
		Step();
		return c;
	}

	[Fact]
	public void PaintsInOrderHideTheDeskAndOpenTheExit()
	{
		Level070Controller c = Scene();
		// The four paints in array order, then blue again, make five clicks. 4.1 seconds later the
		// desk sits at x -4.8 and the exit is open.
		foreach (GameObject p in c.arrPaints) {
			c.clickToPaint(p);
		}
		c.clickToPaint(c.arrPaints[0]);
		Step(4.1f);
		Assert.Equal(-4.8f, c.desk.transform.position.x, 3);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void AWrongColourErrsAndThePaintsReturn()
	{
		Level070Controller c = Scene();
		// Blue and then yellow skips red. The error plays once, and a second later blue is back at
		// its start x of 0 with the exit still shut.
		c.clickToPaint(c.arrPaints[0]);
		Step(0.5f);
		c.clickToPaint(c.arrPaints[2]);
		Step(1);
		Assert.Equal(1, c.errorAudio.GetComponent<AudioSource>().playCount);
		Assert.Equal(0, c.arrPaints[0].transform.position.x, 3);
		Assert.False(ExitOpen);
	}
}
