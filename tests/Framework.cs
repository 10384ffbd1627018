/*
 * Checks behaviour that many levels share, through the Play helpers: which of two stacked objects
 * a tap reaches, how a drag follows the pointer inside its area, when an item is picked and where
 * it returns, how long an exit stays shut, and when shaking counts. Each test opens a level scene,
 * builds what it needs and steps once before it acts.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FrameworkTest {
	[Fact]
	public void TapReachesTheObjectNearestTheCamera()
	{
		// but_2 sits at z -1, in front of but_1 at z 0, so a tap on but_1's spot is expected to
		// reach but_2 and put its name in currentPass.
		Level060Controller c = Level<Level060Controller>(60);
		Obj("but_1", 0, 0, 0).AddComponent<Level060Stone>();
		Obj("but_2", 0, 0, -1).AddComponent<Level060Stone>();
		Step();
		Tap(GameObject.Find("but_1"));
		Assert.Equal("but_2", c.currentPass);
	}

	[Fact]
	public void DragFollowsThePointerWithinItsAreaUntilIsTouchGoesFalse()
	{
		Level<Level027Controller>(27);
		GameObject go = Obj("lopata", 0, 0, -1);
		DragListener drag = go.AddComponent<DragListener>();
		drag.dragAreaFrom = new Vector2(-1, -1);
		drag.dragAreaTo = new Vector2(1, 0.5f);
		Step();
		Drag(new Vector3(0.2f, 0, 0), new Vector3(0.7f, 0.3f, 0));
		// The start (0, 0, -1) moves by the pointer's change of (0.5, 0.3) and keeps its z;
		// Vector3 asserts go through the stub's Equals, so they hold within 1e-5.
		Assert.Equal(new Vector3(0.5f, 0.3f, -1), go.transform.position);
		// Pulled toward (3, 3), it stops at dragAreaTo (1, 0.5); then, with lockX, x stays 1 while
		// y moves to -0.5, inside the area's y range of -1 to 0.5.
		Drag(go.transform.position, new Vector3(3, 3, 0));
		Assert.Equal(new Vector3(1, 0.5f, -1), go.transform.position);
		drag.lockX = true;
		Drag(go.transform.position, new Vector3(0, -0.5f, 0));
		Assert.Equal(new Vector3(1, -0.5f, -1), go.transform.position);
		drag.isTouch = false;
		Drag(go.transform.position, new Vector3(0, 0, 0));
		Assert.Equal(new Vector3(1, -0.5f, -1), go.transform.position);
	}

	[Fact]
	public void ItemIsPickedOnlyWhenPickableAndGoesBackWhenNotUsedOnATarget()
	{
		Level010Controller c = Level<Level010Controller>(10);
		c.eagle = Obj("eagle", 2, 2, 0);
		c.sprEgles = new Sprite[] { new Sprite(), new Sprite() };
		c.krukTop = Off(Obj("krukTop", 0, 0, 0, null, false));
		GameObject item = Item("krukTopItem", -2, 0, "showKruckTop", c.eagle);
		item.GetComponent<Entity>().clickToPickUp = false;
		Step();
		Tap(item);
		Assert.False(InSlot(item));
		item.GetComponent<Entity>().clickToPickUpTurnOn();
		Tap(item);
		Assert.True(InSlot(item));
		Drag(item.transform.position, new Vector3(0, 2, 0));
		Assert.True(InSlot(item));
		Assert.Equal(0, c.eagle.GetComponent<AudioSource>().playCount);
		Use(item, c.eagle);
		Assert.True(InSlot(item));
		Assert.Equal(new Vector3(-4, -3, -5), item.transform.position);
		Assert.Equal(1, c.eagle.GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void ExitOpensAfterItsDelayAndOnlyThenLeadsToTheNextLevel()
	{
		Level<Level027Controller>(40);
		Exit exit = GameObject.Find("Exit").GetComponent<Exit>();
		Step();
		exit.openDelayed_2();
		Step(1.9f);
		Tap(exit.gameObject);
		// At 1.9 s the exit is still shut and a tap asks for no level: -1 is the value
		// Host.NewScene leaves in requestedLevel, and the 41 expected later is one past the 40
		// given to Level.
		Assert.False(exit.isOpen);
		Assert.Equal(-1, Application.requestedLevel);
		Step(0.2f);
		Assert.True(exit.isOpen);
		Tap(exit.gameObject);
		Assert.Equal(41, Application.requestedLevel);
	}

	[Fact]
	public void ShakeCallsTheHandlerButNotATiltOrADisabledListener()
	{
		Level051Controller c = Level<Level051Controller>(51);
		c.block = Obj("block", 0, 0, 0);
		c.sword = Obj("sword", 1, 0, 0);
		c.block.AddComponent<ShakeListener>().shakeMessage = "moveBlock";
		Step();
		Host.SetAcceleration(new Vector3(0.6f, 0.6f, -0.5f));
		Step();
		Shake();
		Shake();
		Step(0.6f);
		Assert.Equal(0.5f, c.block.transform.position.x, 3);
		Shake();
		Step(0.6f);
		Assert.Equal(1, c.block.transform.position.x, 3);
	}
}
