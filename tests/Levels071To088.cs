/*
 * Plays levels 71 to 88 through the Play helpers. Each test starts a fresh scene with Level, then
 * wires the controller's fields to objects made by Obj, Off and Item. It moves time with Step,
 * plays input with Tap, Drag, Use, Pick and Shake, and uses Meet for the trigger contacts. It then
 * checks visibility, sounds, positions and ExitOpen. Fields are mostly assigned before the first
 * Step, and several tests call controller methods directly instead of producing the input that
 * would reach them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level071Test {
	[Fact]
	public void SwappingOwlsIntoFourLinesOfTwelveOpensExit()
	{
		Level071Controller c = Level<Level071Controller>(71);
		c.magicAudio = Obj("magic");
		c.desk = Obj("desk", 0, 0, 2);
		// Seven owls stand at x = i - 3, so from -3 to 3 at y 1.5, and each has a column collider
		// at the same x one unit deeper in z. For example, i = 0 puts owl_1 and col1 at x -3.
		c.arrOwns = new GameObject[7];
		GameObject[] cols = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			c.arrOwns[i] = Obj("owl_" + (i + 1), i - 3, 1.5f);
			c.arrOwns[i].AddComponent<DragListener>();
			c.arrOwns[i].AddComponent<Level071Owl>();
			cols[i] = Obj("col" + (i + 1), i - 3, 1.5f, 1);
			cols[i].AddComponent<Level071Collider>();
		}
		c.col1 = cols[0]; c.col2 = cols[1]; c.col3 = cols[2]; c.col4 = cols[3];
		c.col5 = cols[4]; c.col6 = cols[5]; c.col7 = cols[6];
		Step(1.1f);
		// For each slot s, the loop takes owl s and finds whichever owl now stands at x = s - 3.
		// If they differ, it drags one onto the other. The test relies on this exchange to end
		// with owl s + 1 in column s + 1. The 0.01 tolerance absorbs float drift after the move,
		// and First throws if no owl is within it.
		for (int s = 0; s < 7; s++) {
			GameObject a = c.arrOwns[s];
			GameObject b = c.arrOwns.First(o => Math.Abs(o.transform.position.x - (s - 3)) < 0.01f);
			if (a != b) {
				// The drag is not released, so Meet can report the contact while the pointer is
				// still held. Up then drops the owl, and the 0.6 s step lets the move finish
				// before the next position lookup.
				Drag(a.transform.position, b.transform.position, false);
				Meet(a, b);
				Up();
				Step(0.6f);
			}
		}
		// Adding 3 to the rounded x maps positions -3..3 to indices 0..6. For example, an owl at x
		// 1.998 rounds to 2 and meets cols[5].
		for (int i = 0; i < 7; i++) {
			Meet(c.arrOwns[i], cols[(int)Math.Round(c.arrOwns[i].transform.position.x) + 3]);
		}
		Tap(c.arrOwns[0]);
		Step(0.6f);
		// Each collider's own field is expected to hold the number of the owl above it, in order.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, cols.Select(o => o.GetComponent<Level071Collider>().own));
		Assert.True(c.magicAudio.GetComponent<AudioSource>().isPlaying);
		Step(4.5f);
		// The desk started at x 0 and is expected at -5 after 4.5 more seconds.
		Assert.Equal(-5, c.desk.transform.position.x);
		Assert.True(ExitOpen);
	}
}

public class Level072Test {
	[Fact]
	public void OpeningExitSlidesBoxAway()
	{
		Level072Controller c = Level<Level072Controller>(72);
		c.box = Obj("box", 1, 0);
		c.magicAudio = Obj("magic");
		Step();
		// Opens the exit directly, with no level input. The box is then checked one and a half
		// seconds later.
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		Step(1);
		Assert.True(c.magicAudio.GetComponent<AudioSource>().isPlaying);
		Step(0.5f);
		Assert.Equal(-4, c.box.transform.position.x);
	}
}

public class Level073Test {
	[Fact]
	public void StoneBreaksWindowsAndWindowColliderOpensExit()
	{
		Level073Controller c = Level<Level073Controller>(73);
		c.glassAudio = Obj("glassAudio");
		// glass, windowCollider, help2 and help3 start hidden, while help1 is visible.
		c.glass = Off(Obj("glass"));
		c.windowCollider = Off(Obj("windowCollider"));
		c.help1 = Obj("help1");
		c.help2 = Off(Obj("help2"));
		c.help3 = Off(Obj("help3"));
		GameObject w = Obj("window", -1, 1.5f), w2 = Obj("window2", 1, 1.5f);
		// One stone serves both windows, since either target receives the stoneToWindow message.
		GameObject stone = Item("stone", -2, 0, "stoneToWindow", w, w2);
		stone.AddComponent<StounLevel073>();
		Step();
		Pick(stone);
		Assert.True(c.help2.activeSelf);
		Use(stone, w);
		Step(1);
		Assert.False(w.activeSelf);
		// Breaking the first window hides it and spawns a glass clone, expected exactly at (-1,
		// -0.2, 0).
		Assert.Equal(new Vector3(-1, -0.2f, 0), GameObject.Find("glass(Clone)").transform.position);
		Use(stone, w2);
		// The second window is expected to show the window collider and swap help2 for help3
		// without any further step.
		Assert.True(c.windowCollider.activeSelf);
		Assert.True(c.help3.activeSelf);
		Assert.False(c.help2.activeSelf);
		c.openDoor();
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level074Test {
	[Fact]
	public void PicksHeldOpenLetLidTurnAndOpenExit()
	{
		Level074Controller c = Level<Level074Controller>(74);
		// The minigame is built inactive and without a collider. The lid and both picks are its
		// children, so they are hidden with it until showMinigame runs.
		c.minigame = Off(Obj("minigame", 0, 0, 0, null, false));
		GameObject lid = Obj("lid", -2, 1, 0, c.minigame), o1 = Obj("otmichka1", 1, 0.5f, 0, c.minigame), o2 = Obj("otmichka2", 2, 0.5f, 0, c.minigame);
		Level074Rotate rotate = lid.AddComponent<Level074Rotate>();
		rotate.otmichka1 = o1;
		rotate.otmichka2 = o2;
		rotate.toolboxAudio = Obj("toolboxAudio");
		o1.AddComponent<DragListener>();
		// The second pick starts untouchable and invisible. The test expects using the pick item
		// on it to consume the item and turn touch on.
		o2.AddComponent<DragListener>().isTouch = false;
		o2.GetComponent<SpriteRenderer>().enabled = false;
		o1.AddComponent<Level074Otmichka>();
		o2.AddComponent<Level074Otmichka>();
		GameObject box = Obj("toolbox", -2, -1);
		GameObject key = Item("key", -3, 1, "showMinigame", box), pick = Item("pick", 3, 1.5f, "clickToOtmichki", o2);
		Step();
		Pick(key, pick);
		Use(key, box);
		Step();
		Use(pick, o2);
		Assert.False(pick.activeSelf);
		Assert.True(o2.GetComponent<DragListener>().isTouch);
		// The picks are moved slightly up and down, and then the lid is turned. Measured from the
		// lid at (-2, 1), the drag goes from offset (0.4, 0) to (0, 0.4), a quarter turn
		// anticlockwise that the 90 degree check expects.
		Drag(o1.transform.position, new Vector3(1, 0.7f, 0));
		Drag(o2.transform.position, new Vector3(2, 0.3f, 0));
		Drag(new Vector3(-1.6f, 1, 0), new Vector3(-2, 1.4f, 0));
		Assert.True(rotate.isOpened);
		Assert.Equal(90, lid.transform.eulerAngles.z, 0);
		Step(3);
		Assert.True(ExitOpen);
	}
}

public class Level075Test {
	/// <summary>
	/// Builds an inactive queen at z -1 with two inactive children. ferz_col is the part that
	/// touches cells, and colliders is the part that detects other queens. Each child holds a
	/// reference back to the queen.
	/// </summary>
	static GameObject Ferz(string name, float x)
	{
		GameObject f = Off(Obj(name, x, 1.5f, -1));
		f.AddComponent<DragListener>();
		f.AddComponent<Level075Ferz>();
		Off(Obj("ferz_col", x, 1.5f, 0, f)).AddComponent<Level075FerzCollider>().ferz = f;
		Off(Obj("colliders", x, 1.5f, 0, f)).AddComponent<Level075Colliders>().ferz = f;
		return f;
	}

	/// <summary>
	/// Drops a queen on a cell, telling the cell that the queen's ferz_col arrived before the
	/// release. When conflict is given, it also reports the other queen's ferz_col entering this
	/// queen's colliders, which is how a conflict is produced here.
	/// </summary>
	static void Place(GameObject f, GameObject cell, GameObject conflict = null)
	{
		Drag(f.transform.position, cell.transform.position, false);
		Meet(f.transform.FindChild("ferz_col").gameObject, cell);
		Up();
		if (conflict != null) {
			Meet(conflict.transform.FindChild("ferz_col").gameObject, f.transform.FindChild("colliders").gameObject);
		}
		Step(0.5f);
	}

	static Level075Controller Build()
	{
		Level075Controller c = Level<Level075Controller>(75);
		// The desk is built inactive and without a collider. showMiniGame is then called directly
		// after the first frame.
		c.desk = Off(Obj("desk", 0, 0, 1, null, false));
		c.stol = Obj("stol");
		c.tablichka = Obj("tablichka");
		c.magicAudio = Obj("magic");
		c.errorAudio = Obj("error");
		c.breakAudio = Obj("break");
		c.fireworks = Off(Obj("fireworks"));
		c.arrFerz = new[] { Ferz("ferz1", -3), Ferz("ferz2", -2) };
		Step();
		c.showMiniGame();
		Step();
		return c;
	}

	[Fact]
	public void QueensPlacedWithoutConflictOpenExit()
	{
		Level075Controller c = Build();
		Place(c.arrFerz[0], Obj("cell1", 0, 0.5f, 1));
		// No conflict argument is passed, so this second placement sends no queen-to-queen
		// contact.
		Place(c.arrFerz[1], Obj("cell2", 1, -0.5f, 1));
		Assert.True(c.fireworks.activeSelf);
		Step(3);
		// The desk is expected at x 5 three seconds after the fireworks appear.
		Assert.Equal(5, c.desk.transform.position.x);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void QueenInConflictGoesBack()
	{
		Level075Controller c = Build();
		Place(c.arrFerz[0], Obj("cell1", 0, 0.5f, 1));
		// Passing the first queen as the conflict makes this placement collide with it.
		Place(c.arrFerz[1], Obj("cell2", 1, 0.5f, 1), c.arrFerz[0]);
		Assert.True(c.errorAudio.GetComponent<AudioSource>().isPlaying);
		Step(1.5f);
		// The rejected queen is expected back at x -2, the x where Ferz created it.
		Assert.Equal(-2, c.arrFerz[1].transform.position.x);
		Assert.False(c.fireworks.activeSelf);
	}
}

public class Level076Test {
	[Fact]
	public void DrumTurnsAndSlidesAwayWithArrowWhenExitOpens()
	{
		Level076Controller c = Level<Level076Controller>(76);
		c.baraban = Obj("baraban", 0, 1);
		c.baraban.AddComponent<Level076Baraban>();
		c.strelka = Obj("strelka", 0, 2);
		c.magicAudio = Obj("magic");
		Step();
		// Measured from the drum at (0, 1), the drag runs from offset (0.4, 0) to (0, 0.4), a
		// quarter turn anticlockwise, hence 90 degrees.
		Drag(new Vector3(0.4f, 1, 0), new Vector3(0, 1.4f, 0));
		Assert.Equal(90, c.baraban.transform.eulerAngles.z, 0);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		Step(1);
		// Once the exit opens, the arrow is reparented to the drum, so both then move together.
		Assert.Equal(c.baraban.transform, c.strelka.transform.parent);
		Step(1.2f);
		Assert.Equal(-4, c.baraban.transform.position.x);
		// The arrow is compared to three decimals because its position comes through the parent's
		// transform.
		Assert.Equal(-4, c.strelka.transform.position.x, 3);
	}
}

public class Level077Test {
	static Level077Aztec Build()
	{
		// The level has no controller class, so Items only gets an AudioSource and the Aztec
		// component does the work.
		Level<AudioSource>(77);
		GameObject aztec = Obj("aztec", 0, 1);
		Level077Aztec a = aztec.AddComponent<Level077Aztec>();
		a.arrSprAztec = new[] { new Sprite(), new Sprite(), new Sprite() };
		a.leftMolotCollider = Obj("molotLeftCollider", -2, 1);
		a.rightMolotCollider = Obj("molotRightCollider", 2, 1);
		a.toolboxAudio = Obj("toolboxAudio");
		a.doorlock = Obj("doorlock", 3, 1.5f);
		Step();
		return a;
	}

	[Fact]
	public void SwipedDownAztecGetsKeyThatOpensExit()
	{
		Level077Aztec a = Build();
		GameObject key = Item("key", 0, 2.5f, "openDoor", a.doorlock);
		// The key cannot be picked by a tap at first, and its receiver is set to the Aztec.
		key.GetComponent<Entity>().clickToPickUp = false;
		key.GetComponent<Entity>().receiver = a.gameObject;
		// A short downward swipe on the Aztec at (0, 1) is expected to disable the left hammer
		// collider.
		Drag(new Vector3(0, 1, 0), new Vector3(0, 0.5f, 0));
		Assert.False(a.leftMolotCollider.activeSelf);
		Meet(a.gameObject, key);
		Step(2);
		// After meeting the key, the Aztec is expected at x 4 two seconds later.
		Assert.Equal(4, a.transform.position.x);
		Pick(key);
		Use(key, a.doorlock);
		Assert.False(a.doorlock.activeSelf);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void HammerHitShowsMenu()
	{
		Level077Aztec a = Build();
		// Here the Aztec meets the left hammer collider instead. The test expects the menu objects
		// created by Level to show the menu, while the exit stays shut.
		Meet(a.gameObject, a.leftMolotCollider);
		Step(1);
		Assert.True(GameObject.Find("title_bg").GetComponent<Settings>().isMenuShowing);
		Assert.Contains("show_menu", GameObject.Find("main_menu").GetComponent<Animator>().triggers);
		Assert.False(ExitOpen);
	}
}

public class Level078Test {
	[Fact]
	public void PhotoOfTiltedTrashThenLockAndOpenDoorFreesMan()
	{
		Level078Controller c = Level<Level078Controller>(78);
		c.flash = Off(Obj("flash"));
		c.trash = Obj("trash", 2, 0);
		c.photo = Off(Obj("photo"));
		c.digitalLock = Obj("digitalLock", 1, 1);
		c.man = Obj("man");
		Step();
		// With the trash at (2, 0) and no tilt, the flash shows but no photo appears.
		c.clickToPaparazzi();
		Assert.True(c.flash.activeSelf);
		Assert.False(c.photo.activeSelf);
		// Moving the trash to x 0.5 and tilting it 60 degrees is what lets the second click
		// produce the photo.
		c.trash.transform.position = new Vector3(0.5f, 0, 0);
		c.trash.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 60));
		c.clickToPaparazzi();
		Assert.True(c.photo.activeSelf);
		c.onPhotoTouchDown();
		Assert.False(c.photo.activeSelf);
		// The lock is shrunk to 0.05 before the touch. The touch is then expected to place it at z
		// -2.
		c.digitalLock.transform.localScale = new Vector3(0.05f, 0.05f, 1);
		c.onLockTouchDown();
		Assert.Equal(-2, c.digitalLock.transform.position.z);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		Step(1);
		Assert.False(c.flash.activeSelf);
		Assert.False(c.man.GetComponent<BoxCollider2D>().enabled);
	}
}

public class Level079Test {
	[Fact]
	public void ThreeMenInGoodColoursOpenExit()
	{
		Level079Controller c = Level<Level079Controller>(79);
		c.magicAudio = Obj("magic");
		c.lenta = Obj("lenta");
		c.nigga = Obj("nigga");
		// These are the three colours the test uses: white, green and blue.
		Color[] colors = { Color.white, Color.green, new Color(0, 0, 1, 1) };
		c.arrClothes = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			Level079Clothes man = (c.arrClothes[i] = Obj("man" + i)).AddComponent<Level079Clothes>();
			man.arrColors = colors;
			// Man i's good colour is colors[i].
			man.goodColor = colors[i];
		}
		Step();
		// Man i is clicked i + 1 times, so man0 is clicked once, man1 twice and man2 three times.
		// These counts are what the test relies on to reach every good colour, as the magic sound
		// afterwards shows.
		for (int i = 0; i < 3; i++) {
			for (int n = 0; n <= i; n++) {
				c.clickToMen(c.arrClothes[i]);
			}
		}
		Assert.True(c.magicAudio.GetComponent<AudioSource>().isPlaying);
		Step(2);
		// After two seconds, the object's alpha is expected to have faded to 0.
		Assert.Equal(0, c.nigga.GetComponent<SpriteRenderer>().color.a);
		Step(1.5f);
		Assert.Equal(35, c.lenta.transform.eulerAngles.z, 3);
		Assert.True(ExitOpen);
	}
}

public class Level080Test {
	[Fact]
	public void LightOnTwixStopsCarInRangeAndOpensExit()
	{
		// The level has no controller, so the car and light components carry the logic.
		Level<AudioSource>(80);
		GameObject light = Obj("light", -2, 1.5f), twix = Obj("twix", 1, 1), car = Obj("car", 2, 0, 1);
		light.AddComponent<DragListener>();
		light.AddComponent<Level080LightDragble>().lineRenderer = light.AddComponent<LineRenderer>();
		light.AddComponent<Level080Point>();
		Level080Car c = car.AddComponent<Level080Car>();
		c.carStoppedAudio = Obj("stopped");
		c.policeMan = Off(Obj("policeMan"));
		c.twix = twix;
		c.gunAudio = Obj("gun");
		c.toolbox = Obj("toolbox");
		c.mainPoint = light;
		// The point list is empty, so only the main point is set.
		c.arrPoints = new GameObject[0];
		Step();
		Drag(light.transform.position, twix.transform.position, false);
		Meet(light, twix);
		Up();
		// The line's second point is expected at the target's x and y, (1, 1), with z -6.
		Assert.Equal(new Vector3(1, 1, -6), light.GetComponent<LineRenderer>().positions[1]);
		Assert.True(car.GetComponent<Animator>().enabled);
		// The car is moved by hand into the position where the next frame is expected to stop its
		// animation.
		car.transform.position = new Vector3(0.7f, 0, 1);
		Step();
		Assert.False(car.GetComponent<Animator>().enabled);
		Step(1);
		Assert.True(c.policeMan.activeSelf);
		Step(5);
		Assert.True(ExitOpen);
		Assert.False(light.GetComponent<Collider2D>().enabled);
	}
}

public class Level081Test {
	[Fact]
	public void RisenWaterWoodAndNailPullerOnLukeDrainWaterAndOpenExit()
	{
		Level081Controller c = Level<Level081Controller>(81);
		// Shaking the device sends woodToWater to the controller.
		c.gameObject.AddComponent<ShakeListener>().shakeMessage = "woodToWater";
		c.wood = Obj("wood", -2, 0, 1);
		// The water starts low at y -3 and has no collider. The nail puller is a child of the
		// wood.
		c.water = Obj("water", 0, -3, 2, null, false);
		GameObject luke = Obj("Luke", 1, 1);
		c.nailPuller = Obj("nailPuller", -2, 0, -0.2f, c.wood);
		c.nailPuller.AddComponent<DragListener>();
		Level081NailPuller np = c.nailPuller.AddComponent<Level081NailPuller>();
		np.luke = luke;
		np.wood = c.wood;
		np.waterAudio = Obj("waterAudio");
		Step();
		Shake();
		// A shake before the water has risen gives the wood no trigger.
		Assert.Empty(c.wood.GetComponent<Animator>().triggers);
		Step(8);
		// After eight seconds the water is expected at -0.7, a rise of 2.3 from -3.
		Assert.Equal(-0.7f, c.water.transform.position.y, 3);
		Shake();
		Assert.Equal("show", c.wood.GetComponent<Animator>().triggers[0]);
		c.clickToNailPuller();
		Drag(c.nailPuller.transform.position, luke.transform.position, false);
		Meet(c.nailPuller, luke);
		Up();
		// After being dropped on Luke, the nail puller is still expected to be parented to the
		// wood.
		Assert.Equal(c.wood.transform, c.nailPuller.transform.parent);
		Step(6.6f);
		// The water is expected to fall 2.6 from -0.7, down to -3.3.
		Assert.Equal(-3.3f, c.water.transform.position.y, 3);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level082Test {
	static Level082Controller Build()
	{
		Level082Controller c = Level<Level082Controller>(82);
		// The four sounds are taken from the AudioSource that Obj adds to each object.
		c.phoneSource = Obj("ring").GetComponent<AudioSource>();
		c.phoneNumberSource = Obj("number").GetComponent<AudioSource>();
		c.phoneBusySource = Obj("busy").GetComponent<AudioSource>();
		c.phoneGudokSource = Obj("gudok").GetComponent<AudioSource>();
		c.phone = Off(Obj("phone", 0, 0, 1));
		c.doors = Obj("doors", 0, 0, 2);
		// The door children are named door1 and Door2, with different capitals.
		Obj("door1", -1, 0, 2, c.doors);
		Obj("Door2", 1, 0, 2, c.doors);
		c.nigga = Off(Obj("nigga"));
		c.luk = Obj("luk");
		// Dial reports each digit as meeting this object.
		Obj("stoper", 3, 2);
		GameObject nomera = Obj("nomera", 0, 0, 2, c.phone, false);
		// Each character of the string names one digit object, placed at x i - 2 as an inactive
		// child of the phone. The digits have a circle collider instead of a box collider, so Find
		// in Dial can locate a digit by its character.
		c.arrCifri = "73698".Select((d, i) => Obj(d.ToString(), i - 2, 1, 0, c.phone, false)).ToArray();
		foreach (GameObject d in c.arrCifri) {
			d.AddComponent<CircleCollider2D>();
			d.AddComponent<Level082Cifri>().nomera = nomera;
		}
		Step();
		// scalePhone is called after the first frame, once the digits exist.
		c.scalePhone();
		Step();
		return c;
	}

	static void Dial(string number)
	{
		// For each character, Dial taps the digit and reports it reaching the stopper 0.2 s later.
		// It then waits 1.6 s before the next character.
		foreach (char d in number) {
			GameObject digit = GameObject.Find(d.ToString());
			Tap(digit);
			Step(0.2f);
			Meet(digit, GameObject.Find("stoper"));
			Step(1.6f);
		}
	}

	[Fact]
	public void RightNumberAfterHatchKnocksManDownAndOpensExit()
	{
		Level082Controller c = Build();
		// The hatch is opened before dialling. The two tests' numbers differ only in their last
		// character.
		c.openLuk();
		Dial("773698");
		Assert.True(c.phoneGudokSource.isPlaying);
		// After this dialling, the first digit's collider is expected to be off.
		Assert.False(c.arrCifri[0].GetComponent<CircleCollider2D>().enabled);
		Step(8);
		Assert.False(c.phone.activeSelf);
		Assert.Contains("open", c.doors.GetComponent<Animator>().triggers);
		Step(2);
		Assert.True(c.nigga.activeSelf);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void WrongNumberGivesBusyTone()
	{
		Level082Controller c = Build();
		Dial("773699");
		Assert.True(c.phoneBusySource.isPlaying);
		// A rejected number is expected to empty currentPass and leave the phone collider on.
		Assert.Equal(string.Empty, c.currentPass);
		Assert.True(c.phone.GetComponent<BoxCollider2D>().enabled);
	}
}

public class Level083Test {
	[Fact]
	public void BranchClearsBothWiresThenCardOpensExit()
	{
		// The level has no controller, so the branch component holds the fields.
		Level<AudioSource>(83);
		GameObject vetka = Obj("vetka", 0, 2), left = Obj("provod1", -1.5f, 0, 1), right = Obj("provod2", 1.5f, 0, 1);
		// Each wire has a child collider, and the branch is reported as meeting that child.
		GameObject leftCol = Obj("left_col", -1.5f, 0, 1, left), rightCol = Obj("right_col", 1.5f, 0, 1, right);
		vetka.AddComponent<DragListener>();
		Level083Vetka v = vetka.AddComponent<Level083Vetka>();
		v.iskri = Obj("iskri");
		v.card2 = Off(Obj("card2"));
		v.zamok = Obj("zamok", 2, 1.5f);
		v.toolboxAudio = Obj("toolboxAudio");
		v.electrocity = Obj("electrocity");
		GameObject card = Item("card", -3, 1, "cardToZamok", v.zamok);
		card.GetComponent<Entity>().receiver = vetka;
		Step();
		Drag(vetka.transform.position, new Vector3(-2, 0, 0), false);
		Meet(vetka, leftCol);
		Up();
		Step(0.5f);
		Drag(vetka.transform.position, new Vector3(2, 0, 0), false);
		Meet(vetka, rightCol);
		Up();
		Assert.False(v.iskri.activeSelf);
		Step(1);
		// The wires are expected to have moved across, the left one to x 3 and the right one to x
		// -3. The branch is expected back at its start, (0, 2).
		Assert.Equal(3, left.transform.position.x);
		Assert.Equal(-3, right.transform.position.x);
		Assert.Equal(new Vector3(0, 2, 0), vetka.transform.position);
		// clickToPass is expected to put the card into an inventory slot, which InSlot detects by
		// the parent's InventorySlot component.
		v.clickToPass(card);
		Assert.True(InSlot(card));
		Use(card, v.zamok);
		Assert.True(v.card2.activeSelf);
		Step(3);
		Assert.True(ExitOpen);
	}
}

public class Level084Test {
	[Fact]
	public void TapStartsBottomDoorAnimation()
	{
		Level084Controller c = Level<Level084Controller>(84);
		GameObject door = Obj("bottom_door");
		// The animator starts disabled so the check can show that clickToBottomDoor enables it.
		door.GetComponent<Animator>().enabled = false;
		Step();
		c.clickToBottomDoor(door);
		Assert.True(door.GetComponent<Animator>().enabled);
	}
}

public class Level085Test {
	[Fact]
	public void NewspaperAndLighterSendValeraIntoBarrelAndOpenExit()
	{
		Level085Controller c = Level<Level085Controller>(85);
		c.door = Obj("door", 0, 0, 3);
		Obj("door1", -1, 0, 3, c.door);
		Obj("Door2", 1, 0, 3, c.door);
		c.nailPuller = Off(Obj("nailPuller"));
		c.nigga = Off(Obj("nigga"));
		c.plash = Obj("plash");
		// The opener is hidden, has no use message and cannot be tapped at first. The test expects
		// the door sequence to make it tappable.
		c.opener = Off(Item("opener", 1, 1, null));
		c.opener.GetComponent<Entity>().clickToPickUp = false;
		c.valera = Obj("valera", -1, 1);
		// Shaking sends getLighter to Valera.
		c.valera.AddComponent<ShakeListener>().shakeMessage = "getLighter";
		c.news_cap_open = Off(Obj("news_cap_open"));
		c.newspaperInBochka = Obj("newspaperInBochka");
		c.newspaperInBochka.GetComponent<SpriteRenderer>().enabled = false;
		c.misli = Off(Obj("misli"));
		c.valeInBochka = Off(Obj("valeInBochka"));
		c.fire = Off(Obj("fire"));
		c.doorlock = Obj("doorlock");
		c.sprValeraOdet = new Sprite();
		// The click sound is taken from the door's own AudioSource.
		c.clickSource = c.door.GetComponent<AudioSource>();
		GameObject bochka = Obj("bochka", 2, 1.5f), cap = Obj("news_cap");
		GameObject puller = Item("puller", 3, 1.5f, "nailPullerToDoor", c.door);
		c.newspaper = Item("newspaper", 0, 0, "showNewsPaperInBochka", bochka);
		c.lighter = Off(Item("lighter", -2, 2, "showFire", bochka));
		Step();
		Pick(puller);
		Use(puller, c.door);
		Step(4);
		Assert.Equal(c.sprValeraOdet, c.valera.GetComponent<SpriteRenderer>().sprite);
		Assert.True(c.opener.GetComponent<Entity>().clickToPickUp);
		Assert.False(c.nigga.activeSelf);
		c.openNewsCap(cap);
		c.getNewsPaper();
		Assert.True(InSlot(c.newspaper));
		Use(c.newspaper, bochka);
		Shake();
		Assert.True(c.lighter.activeSelf);
		// The first shake is expected to remove Valera's ShakeListener, as well as to show the
		// lighter.
		Assert.Null(c.valera.GetComponent<ShakeListener>());
		Step(0.5f);
		Pick(c.lighter);
		Use(c.lighter, bochka);
		Assert.True(c.fire.activeSelf);
		Step(0.5f);
		Assert.False(c.valera.activeSelf);
		Step(2);
		Assert.False(c.doorlock.activeSelf);
		Assert.True(ExitOpen);
	}
}

public class Level086Test {
	[Fact]
	public void BarrelAndTwoBurntItemsMeltIciclesThenKeyOpensExit()
	{
		Level086Controllers c = Level<Level086Controllers>(86);
		c.individualSeriDoor = Obj("individualSeriDoor", 0, 0, 3);
		c.newspaperInIndividualSeri = Obj("newspaperInIndividualSeri", 0, 0, 3);
		c.barrel = Obj("barrel", -2, 1);
		c.barrel.AddComponent<DragListener>();
		c.barrel.AddComponent<BarrelLevel086>();
		c.barrelCollider = Obj("barrelCollider", 0, 1, 1);
		c.fire = Obj("fire", 2, 1);
		c.doorLock = Obj("doorLock", 3, 2);
		// The lock, key and nail puller colliders start off.
		c.doorLock.GetComponent<BoxCollider2D>().enabled = false;
		c.key = Item("key", -3, 2, "openDoor", c.doorLock);
		c.key.GetComponent<BoxCollider2D>().enabled = false;
		c.swipeAudio = c.barrel.GetComponent<AudioSource>();
		c.arrIcicle = new[] { Obj("icicle", 0, 2.5f, 3) };
		c.newspaperEntity = Off(Obj("newspaper", -1, -1));
		c.nailPuller = Obj("nailPuller", 1, -1);
		c.nailPuller.GetComponent<BoxCollider2D>().enabled = false;
		foreach (GameObject burnt in new[] { c.newspaperEntity, c.nailPuller }) {
			burnt.AddComponent<DragListener>();
			// Each burnt item gets an inactive copy at z 3, placed at the fire's x and y (2, 1).
			burnt.AddComponent<Level086DragbleObj>().objectCopy = Off(Obj(burnt.name + "_copy", 2, 1, 3));
		}
		Step();
		c.openIndividualSeri();
		// After 1.3 s the newspaper is expected to be visible.
		Step(1.3f);
		Assert.True(c.newspaperEntity.activeSelf);
		Drag(c.barrel.transform.position, c.barrelCollider.transform.position, false);
		Meet(c.barrel, c.barrelCollider);
		Up();
		Step(1.1f);
		// The barrel is expected to come to rest at x 0, where barrelCollider stands.
		Assert.Equal(0, c.barrel.transform.position.x);
		foreach (GameObject burnt in new[] { c.newspaperEntity, c.nailPuller }) {
			Drag(burnt.transform.position, c.fire.transform.position, false);
			Meet(burnt, c.fire);
			Up();
			Step(0.4f);
			Assert.False(burnt.activeSelf);
		}
		Step(3);
		// Three seconds after both items burn, the icicle is expected to be scaled to 0 in x.
		Assert.Equal(0, c.arrIcicle[0].transform.localScale.x);
		Pick(c.key);
		Use(c.key, c.doorLock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level087Test {
	static Level087Controller Build()
	{
		Level087Controller c = Level<Level087Controller>(87);
		c.terminator = Obj("terminator", 1, 1);
		// glass_parts starts hidden. Tests assign any other fields they need after Build's frame.
		c.glass_parts = Off(Obj("glass_parts"));
		Step();
		return c;
	}

	[Fact]
	public void BurntAndSteamedTerminatorFallsToNailPuller()
	{
		Level087Controller c = Build();
		c.hand = Obj("hand");
		c.fire = Off(Obj("fire"));
		c.fireTerminator = Off(Obj("fireTerminator"));
		c.gidrant = Obj("gidrant", -1, 1);
		c.water = Off(Obj("water"));
		c.par = Off(Obj("par"));
		c.terminator2 = new Sprite();
		// Both items are used on the terminator: the gun with showFire and the puller with
		// nailPullerToTermi.
		GameObject gun = Item("gun", -2, 1.5f, "showFire", c.terminator), puller = Item("puller", -3, 1.5f, "nailPullerToTermi", c.terminator);
		Pick(gun, puller);
		c.clickToGun();
		Assert.False(c.hand.activeSelf);
		Use(gun, c.terminator);
		Step(5);
		Assert.Equal(c.terminator2, c.terminator.GetComponent<SpriteRenderer>().sprite);
		c.openGidrant();
		Step(2.1f);
		// After the hydrant has run for 2.1 s, the steam is expected at y 6.
		Assert.Equal(6, c.par.transform.position.y);
		Use(puller, c.terminator);
		Assert.False(c.terminator.activeSelf);
		Assert.False(puller.activeSelf);
		Step(2);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void NailPullerTooEarlyOnlySoundsTerminator()
	{
		Level087Controller c = Build();
		// Only the terminator and glass parts are set here. Using the puller without the fire and
		// steam steps is expected to play the terminator's sound, keep it visible and leave the
		// puller in its slot.
		GameObject puller = Item("puller", -3, 1.5f, "nailPullerToTermi", c.terminator);
		Pick(puller);
		Use(puller, c.terminator);
		Assert.True(c.terminator.GetComponent<AudioSource>().isPlaying);
		Assert.True(c.terminator.activeSelf);
		Assert.True(InSlot(puller));
	}
}

public class Level088Test {
	static Level088Controller Build()
	{
		Level088Controller c = Level<Level088Controller>(88);
		c.scvajina = Obj("scvajina");
		c.zamok = Obj("zamok", 0, -1);
		c.zamokTop = Obj("zamokTop", 0, 0, 0, c.zamok);
		c.minigame = Obj("minigame");
		c.arrPoints = new[] { Obj("point0"), Obj("point1"), Obj("point2") };
		c.magicAudioSource = Obj("magic").GetComponent<AudioSource>();
		c.errorAudioSource = Obj("error").GetComponent<AudioSource>();
		c.clickAudioSource = Obj("click").GetComponent<AudioSource>();
		// The three keyhole sprites are named s0, s1 and s2. Turn reads these names back.
		c.arrSprScvajina = new[] { new Sprite { name = "s0" }, new Sprite { name = "s1" }, new Sprite { name = "s2" } };
		Step(1.1f);
		return c;
	}

	static void Turn(Level088Controller c, bool right)
	{
		// The right key is named after the shown keyhole sprite. The wrong key is key_s1 when the
		// hole is s0 and key_s0 otherwise, so it never matches. For example, hole s1 gives key_s1
		// as the right key and key_s0 as the wrong one.
		string hole = c.scvajina.GetComponent<SpriteRenderer>().sprite.name;
		GameObject key = Obj("key_" + (right ? hole : hole == "s0" ? "s1" : "s0"));
		// Both key handlers are called directly with a freshly built key. The 2.6 s step lets the
		// turn finish before the next one.
		c.keyTouchDown(key);
		c.clickToKey(key);
		Step(2.6f);
	}

	[Fact]
	public void RightKeyForEveryKeyholeOpensExit()
	{
		Level088Controller c = Build();
		// Each right turn is expected to colour the point with the same index green.
		for (int i = 0; i < 3; i++) {
			Turn(c, true);
			Assert.Equal(Color.green, c.arrPoints[i].GetComponent<SpriteRenderer>().color);
		}
		Assert.False(c.minigame.activeSelf);
		Step(2);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void WrongKeyClearsProgress()
	{
		Level088Controller c = Build();
		Turn(c, true);
		// The wrong turn is expected to play the error sound and reset point 0 to white.
		Turn(c, false);
		Assert.True(c.errorAudioSource.isPlaying);
		Assert.Equal(Color.white, c.arrPoints[0].GetComponent<SpriteRenderer>().color);
		Turn(c, true);
		Turn(c, true);
		// Only two right turns follow the reset, so the minigame is expected to remain open.
		Assert.True(c.minigame.activeSelf);
	}
}
