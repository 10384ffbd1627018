/*
 * Plays level 11 through outside Unity: it creates each object with its components as the scene
 * would, then drives the game only by setting the host's pointer or accelerometer and stepping
 * frames, printing after each step the state it should have changed. A press, move and release
 * reach the touched object through TouchListener as OnTouchDown, OnTouchDrag and OnTouchUp. Items,
 * the shake and the exit send their messages on to the object named Items. The steps run in the
 * level's order: core onto box, shake, gold, key, door lock, exit.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: does the host's part for level 11. It builds the level's objects as its scene would,
/// then plays it through the pointer and the accelerometer, printing each step.
/// </summary>
public static class Program {
	/// <summary>
	/// Every object gets a SpriteRenderer and an AudioSource, since the level controllers call
	/// GetComponent&lt;AudioSource&gt;().Play() without a null check; the collider is a 1 by 1 box
	/// around the position.
	/// </summary>
	static GameObject obj(string name, float x, float y, float z, bool active = true, bool collider = true)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		if (collider) {
			go.AddComponent<BoxCollider2D>();
		}
		// Components are added while the object is still active, so each is awoken at once even
		// when the object then starts hidden.
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// One call is one frame: TouchListener sees a press or release only as a change from the frame
	/// before, so a tap takes two calls.
	/// </summary>
	static void pointer(Vector3 world, bool pressed)
	{
		Host.SetPointer(Camera.main.WorldToScreenPoint(world), pressed);
		Host.Step(Host.frame);
	}

	static void drag(Vector3 from, Vector3 to, GameObject meets)
	{
		pointer(from, true);
		for (int i = 1; i <= 10; i++) {
			// Ten moves, each a tenth of the way: i = 5 puts the pointer halfway.
			pointer(Vector3.Lerp(from, to, i / 10f), true);
		}
		if (meets != null) {
			// Physics is not simulated: the trigger goes to both objects, as Unity's would.
			GameObject held = GameObject.Find("core");
			held.SendMessage("OnTriggerEnter2D", meets.GetComponent<Collider2D>());
			meets.SendMessage("OnTriggerEnter2D", held.GetComponent<Collider2D>());
		}
		pointer(to, false);
		Host.Step(0.6f);
	}

	public static void Main()
	{
		Host.NewScene(11);
		obj("Main Camera", 0, 0, -10).AddComponent<Camera>();
		new GameObject("Input").AddComponent<TouchListener>();
		Inventory inventory = new GameObject("Inventory").AddComponent<Inventory>();
		// Slots get no collider: an item in a slot sits at the slot's own point, z -5 included,
		// and on that tie findTouched keeps the slot, built first, so the item could not be
		// pressed.
		inventory.getEntity = new InventorySlot[] { obj("slot0", -4, -3, -5, true, false).AddComponent<InventorySlot>(), obj("slot1", -3, -3, -5, true, false).AddComponent<InventorySlot>() };
		Exit exit = obj("Exit", 4, 0, -1).AddComponent<Exit>();
		GameObject items = obj("Items", 0, 0, 0);
		Level011Controller level = items.AddComponent<Level011Controller>();
		level.sparks = obj("sparks", 1, 0, 0, false);
		level.box = obj("box", 1, 0, 0);
		level.box.AddComponent<ShakeListener>().shakeMessage = "showGold";
		level.gold_top = obj("gold_top", 1, 0.5f, 0, false);
		level.box_lock = obj("box_lock", 1, 0, 0);
		level.doorlock = obj("doorlock", 3, 0, -1);
		level.help1 = obj("help1", 0, 2, 0);
		level.help2 = obj("help2", 0, 2, 0, false);
		level.help3 = obj("help3", 0, 2, 0, false);
		GameObject key = obj("key", -1, 1, -2, false);
		Entity entity = key.AddComponent<Entity>();
		entity.clickToPickUp = true;
		entity.useMessage = "openDoor";
		entity.targets = new GameObject[] { level.doorlock };
		level.gold_bottom = obj("gold_bottom", -1, 1, -1, false);
		Level011Gold gold = level.gold_bottom.AddComponent<Level011Gold>();
		gold.key = key;
		gold.gold4 = obj("gold4", -1, 1, 0, false);
		gold.gold5 = obj("gold5", -1, 1, 0, false);
		level.core = obj("core", -2, 0, -1);
		level.core.AddComponent<DragListener>();
		level.core.AddComponent<Level011Core>();
		Host.Step(Host.frame);
		Console.WriteLine("Level 11 built.");

		for (int i = 1; i <= 3; i++) {
			drag(level.core.transform.position, level.box.transform.position, level.box);
			Console.WriteLine("Core dragged onto the box ({0}): box open {1}", i, level.gold_top.activeSelf);
		}
		// A magnitude of √10 ≈ 3.16 is above shakeForce 2; the next frame, at 1, ends the shake so
		// it counts once.
		Host.SetAcceleration(new Vector3(3, 0, -1));
		Host.Step(Host.frame);
		Host.SetAcceleration(new Vector3(0, 0, -1));
		Host.Step(Host.frame);
		Console.WriteLine("Shaken: gold shown {0}", level.gold_bottom.activeSelf);
		for (int i = 1; i <= 2; i++) {
			drag(level.gold_bottom.transform.position, new Vector3(-1, 1.5f, 0), null);
			Console.WriteLine("Gold dragged ({0}): key shown {1}", i, key.activeSelf);
		}
		pointer(key.transform.position, true);
		pointer(key.transform.position, false);
		// PickUp fills the first empty slot, so the key is in slot 0.
		Console.WriteLine("Key tapped: in the inventory {0}", inventory.getEntity[0].get() == entity);
		// On release the key lies at the lock, whose collider is among its targets, so openDoor
		// goes to Items with the lock.
		drag(key.transform.position, level.doorlock.transform.position, null);
		Console.WriteLine("Key dragged onto the door lock: lock gone {0}", !level.doorlock.activeSelf);
		Host.Step(1);
		Console.WriteLine("Exit open: {0}", exit.isOpen);
		pointer(exit.transform.position, true);
		pointer(exit.transform.position, false);
		Console.WriteLine("Door tapped: next level asked for: {0}", Application.requestedLevel);
	}
}
