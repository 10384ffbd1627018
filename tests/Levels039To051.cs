/*
 * Plays levels 39 to 51 from start to finish. Each test builds a level controller with Level,
 * wires its fields to objects made with Obj and Item, then replays pickups, item uses, taps,
 * drags, shakes and contacts, with Step advancing time between them. The waits are sized so that
 * each timed effect has finished before the next action depends on it. Most tests end by asserting
 * ExitOpen. Where a level can go wrong, a second test or a shared builder runs that path, such as
 * a lone lever springing back, a wrong button clearing the code or a ball falling with the menu
 * shown.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Level039Test {
	[Fact]
	public void RodFromPartsCatchesFishAndKeyOpensExit()
	{
		// The rod starts hidden through Off. It is expected to be active only after both parts
		// have gone into the inventory, and the hook and worm shown on the rod also start hidden.
		var c = Level<Level039Controller>(39);
		c.rock = Obj("rock");
		c.reed = Obj("reed", -3, 2);
		c.stikeToInventory = Item("stick", 0, 3, null);
		c.fishingRod = Off(Obj("rod", 0, 1, -1));
		c.fishingRod.AddComponent<DragListener>();
		c.stone = Obj("stone");
		c.stone.AddComponent<DragListener>();
		c.stone.AddComponent<Level039Stone>();
		c.huckOnRod = Off(Obj("huckOnRod", 2, 2));
		c.wormOnRod = Off(Obj("wormOnRoad", 0, -1));
		c.doorlock = Obj("doorlock", 3, 0);
		c.huck = Item("huck", -2, 1, "huckToFishingRod", c.fishingRod);
		GameObject key = Item("key", -3, 0, "openDoor", c.doorlock), sickle = Item("sickle", -1, 2, "sickleToReed", c.reed), worm = Item("worm", -1, 1, "wormToHuck", c.huckOnRod);
		// Clicking the key does not pick it up. It is handed to the rod component through rod.key,
		// and the test picks it only after the fish has met the worm on the rod.
		key.GetComponent<Entity>().clickToPickUp = false;
		var rod = c.fishingRod.AddComponent<Level039FishingRod>();
		rod.key = key;
		rod.worms = c.wormOnRod;
		var fish = Obj("fish", 1, -2).AddComponent<Level039Fish>();
		fish.fishingRod = c.fishingRod;
		fish.floatFish = Obj("float");
		Step();
		// The rock is moved through the controller directly, before the sickle is picked and used
		// on the reed.
		c.moveRock();
		Pick(sickle);
		Use(sickle, c.reed);
		Step(0.5f);
		// Both parts send putToInventory instead of the default pickup message. One second after
		// the second part, the rod must be active.
		foreach (var p in new[] { Item("p1", 1, 2, null), Item("p2", 2, 3, null) }) {
			p.GetComponent<Entity>().pickUpMessage = "putToInventory";
			Pick(p);
		}
		Step(1);
		Assert.True(c.fishingRod.activeSelf);
		Pick(c.huck, worm);
		Use(c.huck, c.fishingRod);
		Use(worm, c.huckOnRod);
		// The cast drags from (0, 1) down to (0, -1) and leaves the drag open. The fish then meets
		// the worm on the rod, the pointer moves back up to (0, 1), and Up releases before the key
		// is taken.
		Drag(new Vector3(0, 1), new Vector3(0, -1), false);
		Step(1);
		Meet(fish.gameObject, c.wormOnRod);
		Move(new Vector3(0, 1));
		Up();
		Pick(key);
		Use(key, c.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void ReedCutWithinASecondOfAPartStillGivesTheStick()
	{
		// Only the reed, the stick and one part are wired, so this test checks timing alone. The
		// reed is cut 0.4 seconds after the part is picked, and the stick must still end up in a
		// slot.
		var c = Level<Level039Controller>(39);
		c.reed = Obj("reed", -3, 2);
		c.stikeToInventory = Item("stick", 0, 3, null);
		GameObject sickle = Item("sickle", -1, 2, "sickleToReed", c.reed), part = Item("p1", 1, 2, null);
		part.GetComponent<Entity>().pickUpMessage = "putToInventory";
		Step();
		Pick(sickle, part);
		Step(0.4f);
		Use(sickle, c.reed);
		Step(1);
		Assert.True(InSlot(c.stikeToInventory));
	}
}

public class Level040Test {
	[Fact]
	public void ChainedTreeSwungThriceBreaksDoor()
	{
		var c = Level<Level040Controllet>(40);
		c.wood = Obj("wood", 0, 2);
		// The wood's sprite is hidden from the start, and the chain and smoke begin inactive. The
		// tree component holds the chain, door and smoke it acts on.
		c.wood.GetComponent<SpriteRenderer>().enabled = false;
		c.chain = Off(Obj("chain"));
		var tree = Obj("tree", 2, 2).AddComponent<Level040Tree>();
		tree.chain = c.chain;
		tree.door = Obj("door", -2, 2);
		tree.smoke = Off(Obj("smoke"));
		GameObject w = Item("w", -3, 1, "woodToHouse", c.wood), ch = Item("ch", -2, 1, "chainToWood", c.wood), t = Item("t", -1, 1, "treeToChain", tree.gameObject);
		Step();
		Pick(w, ch, t);
		Use(w, c.wood);
		Use(ch, c.wood);
		Use(t, tree.gameObject);
		// The three drags of the tree towards (3, 2) are the three swings in the test name. The
		// three-second wait gives the door time to break before ExitOpen is read.
		for (int i = 0; i < 3; i++) {
			Drag(tree.transform.position, new Vector3(3, 2));
		}
		Step(3);
		Assert.True(ExitOpen);
	}
}

public class Level041Test {
	[Fact]
	public void LeavesFireAndSmokeDriveBeesOff()
	{
		var c = Level<Level041Controller>(41);
		c.tree = Obj("tree", -3, 2);
		c.list = Obj("list", -2, 2);
		// A hidden leaf3 child is made under the list object. The leaves start hidden at half
		// scale, with a drag listener that has isTouch off.
		Obj("leaf3", 0, 0, 0, c.list, false);
		c.leaves = Off(Obj("leaves", 0, 2, -1));
		c.leaves.transform.localScale = Vector3.one * 0.5f;
		c.leaves.AddComponent<DragListener>().isTouch = false;
		c.leaves.AddComponent<Level041Leaves>();
		c.smoke = Off(Obj("smoke"));
		c.smokeAll = Obj("smokeAll");
		c.beezs = new[] { Obj("bee") };
		var stone = Obj("stone").AddComponent<Level041Stone>();
		stone.gameObject.AddComponent<DragListener>();
		stone.sparks = Obj("sparks");
		stone.fire = Off(Obj("fire"));
		stone.leaves = c.leaves;
		GameObject hole = Obj("leavesCollider", 2, 0), rock = Obj("rock");
		Step();
		// The tree is clicked twice, with 2.5 seconds after each click, before the leaves are
		// dragged onto the hole and released there.
		for (int i = 0; i < 2; i++) {
			c.clickToTree();
			Step(2.5f);
		}
		Drag(c.leaves.transform.position, hole.transform.position, false);
		Meet(c.leaves, hole);
		Up();
		// The stone strikes the rock three times, 0.3 seconds apart, before it touches a lists
		// object. 4.1 seconds later the only bee must be inactive.
		for (int i = 0; i < 3; i++) {
			Meet(stone.gameObject, rock);
			Step(0.3f);
		}
		Meet(stone.gameObject, Obj("lists"));
		Step(4.1f);
		Assert.False(c.beezs[0].activeSelf);
		// hideSmoke is called directly, and the exit is open two seconds after it.
		c.hideSmoke();
		Step(2);
		Assert.True(ExitOpen);
	}
}

public class Level042Test {
	[Fact]
	public void LocksSticksAndBoardsFreeTheDoor()
	{
		var c = Level<Level042Controller>(42);
		// The controller's own object doubles as the toolbox audio, and the key on the crow starts
		// with its collider off.
		c.toolboxAudio = c.gameObject;
		c.stone = Obj("stone");
		c.stone.AddComponent<DragListener>();
		c.doorlock = Obj("doorlock");
		c.crow = Obj("crow", 3, -1);
		c.keyOnCrow = Obj("key2", 3, 1);
		c.keyOnCrow.GetComponent<BoxCollider2D>().enabled = false;
		// Sticks, boards and padlocks share the column x = i * 1.2 - 3, which puts the columns at
		// -3, -1.8, -0.6, 0.6 and 1.8. Sticks sit at y 2.5, boards at 1 and padlocks at -1, and
		// every board and stick holds the same board array.
		GameObject[] s = new GameObject[5], b = new GameObject[5], l = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			float x = i * 1.2f - 3;
			b[i] = Obj("board" + (i + 1), x, 1);
			b[i].AddComponent<DragListener>().isTouch = false;
			b[i].AddComponent<Rigidbody2D>();
			b[i].AddComponent<Level042Board>().arrBoards = b;
			s[i] = Obj("stick" + (i + 1), x, 2.5f);
			s[i].AddComponent<DragListener>().isTouch = false;
			s[i].AddComponent<Level042Stick>().arrBoards = b;
			// Only padlock1 is an Item, so it can be picked later and used on the crow. The other
			// four are plain objects, unlocked through openLock.
			l[i] = i > 0 ? Obj("padlock" + (i + 1), x, -1) : Item("padlock1", x, -1, "lockToCrow", c.crow);
		}
		l[0].GetComponent<Entity>().clickToPickUp = false;
		c.stick1 = s[0];
		c.stick2 = s[1];
		c.stick3 = s[2];
		c.stick4 = s[3];
		c.stick5 = s[4];
		GameObject key = Item("key", 3, 2, "openLock", l[0]), pole = Obj("pole_left");
		Step();
		Pick(key);
		Use(key, l[0]);
		// In each column the lock is opened first: padlock1 by the key, the rest through openLock.
		// After a second, the stick is dragged one unit right and meets its board. The board is
		// then dragged one unit down onto the pole, and Up releases it.
		for (int i = 0; i < 5; i++) {
			if (i > 0) {
				c.openLock(l[i]);
			}
			Step(1);
			Drag(s[i].transform.position, s[i].transform.position + new Vector3(1, 0));
			Meet(s[i], b[i], false);
			Drag(b[i].transform.position, b[i].transform.position + new Vector3(0, -1), false);
			Meet(b[i], pole, false);
			Up();
		}
		Step(1);
		Assert.True(ExitOpen);
		// After the exit opens, padlock1 itself is used on the crow. Three seconds later the key
		// on the crow must have its collider enabled.
		Pick(l[0]);
		Use(l[0], c.crow);
		Step(3);
		Assert.True(c.keyOnCrow.GetComponent<BoxCollider2D>().enabled);
	}
}

public class Level043Test {
	[Fact]
	public void SwungBellSendsKazakOffAndKeyOpensExit()
	{
		var c = Level<Level043Controller>(43);
		// The yazik, cep, doorlock and key all start hidden. The key reports to cep through its
		// receiver, so it is reached only after cep has been swung.
		c.yazik = Off(Obj("yazik", 0, 2));
		c.cep = Off(Obj("cep", 2, 2, -1));
		var cep = c.cep.AddComponent<Level043Cep>();
		cep.yazik = c.yazik;
		cep.kazak = Obj("kazak");
		cep.doorlock = Off(Obj("doorlock", -2, 2));
		cep.key = Off(Item("key", -3, 0, "openDoor", cep.doorlock));
		cep.key.GetComponent<Entity>().receiver = c.cep;
		GameObject kupol = Obj("kupol", 1, 0), y = Item("y", -1, 0, "yazikToKupol", kupol), ch = Item("ch", -2, 0, "cepToKolokol", c.yazik);
		Step();
		Pick(y, ch);
		Use(y, kupol);
		Use(ch, c.yazik);
		// cep is dragged to (3, 2), and after 1.3 seconds the key can be picked and used on the
		// doorlock.
		Drag(c.cep.transform.position, new Vector3(3, 2));
		Step(1.3f);
		Pick(cep.key);
		Use(cep.key, cep.doorlock);
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level044Test {
	[Fact]
	public void FiveThingsInBoatSendItOff()
	{
		var c = Level<Level044Controller>(44);
		c.lodka = Obj("lodka", 2, 0);
		// The Level044Lodka component sits on the kazak object, not on the boat. Meeting the boat
		// collider must show kazak2 within 0.7 seconds.
		var l = Obj("kazak").AddComponent<Level044Lodka>();
		l.gameObject.AddComponent<DragListener>();
		l.kazak1 = Obj("kazak1");
		l.kazak2 = Off(Obj("kazak2"));
		Step();
		Meet(l.gameObject, Obj("lodkaCollider"), false);
		Step(0.7f);
		Assert.True(l.kazak2.activeSelf);
		// Five items, placed left to right at x -3 to 1, are each picked and used on the boat.
		// Three seconds after the fifth, the exit is open.
		for (int i = 0; i < 5; i++) {
			var o = Item("o" + i, i - 3, 2, "objectsToLodka", c.lodka);
			Pick(o);
			Use(o, c.lodka);
		}
		Step(3);
		Assert.True(ExitOpen);
	}
}

public class Level045Test {
	/// <summary>
	/// Both tests start from this state. The levers begin with their colliders disabled, and the
	/// chain is already cut with the kusachki before the test does anything.
	/// </summary>
	static Level045Controller Build()
	{
		var c = Level<Level045Controller>(45);
		c.chain = Obj("chain", 0, 2);
		c.chainAudio = Off(Obj("chainAudio"));
		c.treePart = Obj("treePart", 2, 2);
		c.topor = Item("topor", -1, 1, "toporToWood", c.treePart);
		c.leverLeft = Obj("leverLeft", -2, 0, -1);
		c.leverRight = Obj("leverRight", 2, 0, -1);
		foreach (var l in new[] { c.leverLeft, c.leverRight }) {
			l.AddComponent<Level045Lever>();
			l.GetComponent<BoxCollider2D>().enabled = false;
		}
		var k = Item("kusachki", -2, 1, "kusachkiToChain", c.chain);
		Step();
		Pick(k);
		Use(k, c.chain);
		return c;
	}

	[Fact]
	public void BothLeversTogetherOpenExit()
	{
		var c = Build();
		Pick(c.topor);
		// The topor is used on the tree part three times, and then the right lever is tapped
		// before the left.
		for (int i = 0; i < 3; i++) {
			Use(c.topor, c.treePart);
		}
		Tap(c.leverRight);
		Tap(c.leverLeft);
		Step(2);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void OneLeverAloneSpringsBack()
	{
		// Here the tree part is never chopped and only the right lever is tapped. After 1.2
		// seconds isEnabled is false, and two more seconds leave the exit shut.
		var c = Build();
		Tap(c.leverRight);
		Step(1.2f);
		Assert.False(c.leverRight.GetComponent<Level045Lever>().isEnabled);
		Step(2);
		Assert.False(ExitOpen);
	}
}

public class Level046Test {
	static Level046Controller Build()
	{
		var c = Level<Level046Controller>(46);
		c.stone = Off(Obj("stone", 0, 2));
		c.magicAudio = Off(Obj("magic"));
		c.errorAudio = Obj("error");
		// Six buttons, b1 to b6, sit on y 0 at x -3 to 2. The stone starts hidden and the magic
		// audio inactive.
		c.arrButtons = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			c.arrButtons[i] = Obj("b" + (i + 1), i - 3, 0, -1);
			c.arrButtons[i].AddComponent<Level046Buttons>();
		}
		Step();
		return c;
	}

	[Fact]
	public void StonesShowCodeAndRightButtonsOpenExit()
	{
		var c = Build();
		foreach (var s in new[] { Item("s1", -2, 2, null), Item("s2", 2, 2, null) }) {
			s.GetComponent<Entity>().pickUpMessage = "stounToInventory";
			Pick(s);
		}
		Step(1.5f);
		Assert.True(c.stone.activeSelf);
		c.clickToStone();
		// Each code digit n taps arrButtons[n - 1], so 3, 5, 6, 2, 3 presses b3, b5, b6, b2 and b3
		// in turn.
		foreach (int n in new[] { 3, 5, 6, 2, 3 }) {
			Tap(c.arrButtons[n - 1]);
		}
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void WrongButtonResetsWithError()
	{
		var c = Build();
		// The first press, b3, matches the code's opening 3, but the second press, b2, is not the
		// 5 that follows. The entry is cleared to an empty string and the error sound plays.
		Tap(c.arrButtons[2]);
		Tap(c.arrButtons[1]);
		Assert.Equal("", c.strCurrentPass);
		Assert.True(c.errorAudio.GetComponent<AudioSource>().isPlaying);
	}
}

public class Level047Test {
	/// <summary>
	/// The test runs once with a half-second pause between the two knots and once with none. Either
	/// way the desk must end at y 2, to three decimals, from its start at 0.5.
	/// </summary>
	[Theory, InlineData(0.5f), InlineData(0f)]
	public void BothKnotsSwipedRaiseDeskAndOpenExit(float pause)
	{
		var c = Level<Level047Controller>(47);
		GameObject desk = Obj("desk", 0, 0.5f);
		c.uzelLeft = Obj("uzelLeft", -2, 0, -1);
		c.uzelRight = Obj("uzelRight", 2, 0, -1);
		foreach (var u in new[] { c.uzelLeft, c.uzelRight }) {
			u.AddComponent<Level047Uzel>().desk = desk;
			// A step runs after each knot's component is added and before that knot is swiped one
			// unit down.
			Step();
			Drag(u.transform.position, u.transform.position + new Vector3(0, -1));
			Step(pause);
		}
		Step(1.5f);
		Assert.Equal(2, desk.transform.position.y, 3);
		Assert.True(ExitOpen);
	}
}

public class Level048Test {
	[Fact]
	public void AttackAndDefenceCycleUntilShieldSendsEnemyBack()
	{
		var c = Level<Level048Controller>(48);
		c.enemyIndia = Obj("enemy");
		c.india = Obj("india");
		c.ropes = new[] { Obj("rope0"), Off(Obj("rope1")), Off(Obj("rope2")) };
		c.sprIndians = new[] { new Sprite(), new Sprite(), new Sprite() };
		// The test gives no input until the shield and only reads the ropes. Rope 1 is active
		// after 2.1 seconds, rope 2 five seconds later and rope 0 five seconds after that.
		Step(2.1f);
		Assert.True(c.ropes[1].activeSelf);
		Step(5);
		Assert.True(c.ropes[2].activeSelf);
		Step(5);
		Assert.True(c.ropes[0].activeSelf);
		// After the shield is touched, rope 1 is still off five seconds on, and the enemy shows
		// sprIndians[0].
		c.shieldTouchDown();
		Step(5);
		Assert.False(c.ropes[1].activeSelf);
		Assert.Same(c.sprIndians[0], c.enemyIndia.GetComponent<SpriteRenderer>().sprite);
	}
}

public class Level049Test {
	[Fact]
	public void BlownBallDropsKeyThatOpensExit()
	{
		var c = Level<Level049Controller>(49);
		c.ball = Obj("ball", -1, 1);
		c.ball.AddComponent<Level049Ball>();
		// Both men are created without the default collider and get polygon colliders instead.
		// Only the left man is given the blow object.
		c.manLeft = Obj("wait_gr", -2, 0, -1, null, false);
		c.manRight = Obj("wait_red", 2, 0, -1, null, false);
		c.manLeft.AddComponent<PolygonCollider2D>();
		c.manRight.AddComponent<PolygonCollider2D>();
		GameObject blow = Off(Obj("wait_gr_go"));
		blow.AddComponent<Level049ManBlow>();
		c.manLeft.AddComponent<Level049Man>().manGrBlow = blow;
		c.doorlock = Obj("doorlock", 3, 1);
		c.key = Item("key", 0, 2, "openDoor", c.doorlock);
		c.key.GetComponent<Entity>().clickToPickUp = false;
		// After 2.3 seconds the left man is tapped, the blow meets the ball and the ball meets the
		// key. The key cannot be clicked up on its own, so it is picked only after this.
		Step(2.3f);
		Tap(c.manLeft);
		Meet(blow, c.ball);
		Meet(c.ball, c.key);
		Step(2);
		Pick(c.key);
		Use(c.key, c.doorlock);
		Step(3);
		Assert.True(ExitOpen);
		// A finished level must not leave the menu showing.
		Assert.False(GameObject.Find("title_bg").GetComponent<Settings>().isMenuShowing);
	}

	[Fact]
	public void BallFallingWithoutKeyShowsMenu()
	{
		// Only the ball is wired here, so nothing brings the key down. 4.1 seconds later the menu
		// is showing, and both main_menu and title_bg have received the show_menu trigger.
		var c = Level<Level049Controller>(49);
		c.ball = Obj("ball", 0, 1);
		Step(4.1f);
		Assert.True(GameObject.Find("title_bg").GetComponent<Settings>().isMenuShowing);
		foreach (string n in new[] { "main_menu", "title_bg" }) {
			Assert.Contains("show_menu", GameObject.Find(n).GetComponent<Animator>().triggers);
		}
	}
}

public class Level050Test {
	[Fact]
	public void ThreeStonesOnScaffoldDropItAndOpenExit()
	{
		var c = Level<Level050Controller>(50);
		c.scaffold = Obj("scaffold", 0, 2);
		c.smoke = Off(Obj("smoke"));
		// smoke2 is an inactive child of the hidden smoke object.
		Obj("smoke2", 0, 0, 0, c.smoke, false);
		c.snake = Obj("snake");
		c.yasik = Obj("yasik");
		c.boomAudio = c.gameObject;
		// Three stones sit in a row at x -2, 0 and 2 and share one hp object and one power object.
		// The controller object doubles as the boom audio and each stone's scrip audio.
		c.arrStones = new[] { Obj("stone1", -2, -1, -1), Obj("stone2", 0, -1, -1), Obj("stone3", 2, -1, -1) };
		c.stone1 = c.arrStones[0];
		c.stone2 = c.arrStones[1];
		c.stone3 = c.arrStones[2];
		GameObject hp = Obj("hp"), power = Obj("power");
		foreach (var s in c.arrStones) {
			var st = s.AddComponent<Level050Stone>();
			st.hp = hp;
			st.power = power;
			st.scripAudio = c.gameObject;
		}
		Step();
		// Clicking the snake must trigger shake on yasik before any stone moves.
		c.clickToSnake();
		Assert.Contains("shake", c.yasik.GetComponent<Animator>().triggers);
		// Each stone is pressed for 0.3 seconds, released, and then meets the scaffold, with 0.6
		// seconds before the next one. Four seconds after the third stone, the snake is inactive
		// and the exit is open.
		foreach (var s in c.arrStones) {
			Down(s.transform.position);
			Step(0.3f);
			Up();
			Meet(s, c.scaffold);
			Step(0.6f);
		}
		Step(4);
		Assert.False(c.snake.activeSelf);
		Assert.True(ExitOpen);
	}
}

public class Level051Test {
	[Fact]
	public void ShakenBlockFreesSwordThatCutsBushes()
	{
		var c = Level<Level051Controller>(51);
		c.block = Obj("block");
		// A shake sends moveBlock to the block, and the controller object serves as both audio
		// sources.
		c.block.AddComponent<ShakeListener>().shakeMessage = "moveBlock";
		c.toolboxAudio = c.kustAudio = c.gameObject;
		c.kust3 = Obj("kust_3", -1, 2);
		c.kust2 = Obj("kust_2", 0, 2);
		c.kust1 = Obj("kust_1", 1, 2);
		// At first only kust_3 has an enabled collider, and the sword's collider is also off until
		// the block has been shaken.
		c.kust2.GetComponent<BoxCollider2D>().enabled = c.kust1.GetComponent<BoxCollider2D>().enabled = false;
		c.sword = Item("sword", 2, 0, "swordToKust", c.kust3, c.kust2, c.kust1);
		c.sword.GetComponent<BoxCollider2D>().enabled = false;
		Step();
		// Three shakes, 0.6 seconds apart, come before the sword is picked and clicked. It then
		// cuts the bushes in the order kust_3, kust_2, kust_1.
		for (int i = 0; i < 3; i++) {
			Shake();
			Step(0.6f);
		}
		Pick(c.sword);
		c.onSwordClick(c.sword);
		foreach (var k in new[] { c.kust3, c.kust2, c.kust1 }) {
			Use(c.sword, k);
		}
		Step(2);
		Assert.True(ExitOpen);
	}
}
