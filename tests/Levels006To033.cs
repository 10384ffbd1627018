using UnityEngine;
using Xunit;
using static Play;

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
		Assert.Null(c.box.GetComponent<ShakeListener>());
		Drag(c.gold_bottom.transform.position, new Vector3(-1, 1.5f, 0));
		Drag(c.gold_bottom.transform.position, new Vector3(-1, 1.5f, 0));
		Assert.True(key.activeSelf);
		Pick(key);
		Assert.True(InSlot(key));
		Use(key, c.doorlock);
		Assert.False(c.doorlock.activeSelf);
		Assert.False(ExitOpen);
		Step(1);
		Assert.True(ExitOpen);
		Tap(GameObject.Find("Exit"));
		Assert.Equal(12, Application.requestedLevel);
	}
}
