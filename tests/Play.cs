using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for the tests: builds a level's objects as its scene would, and plays
/// through the pointer, the accelerometer, trigger messages and time.
/// </summary>
public static class Play {
	/// <summary>
	/// A fresh scene: a camera, the touch input, "Inventory" with six slots along y -3, "Exit",
	/// the menu and "Items" with the level's controller.
	/// </summary>
	public static T Level<T>(int level) where T : Component, new()
	{
		Host.NewScene(level);
		Obj("Main Camera", 0, 0, -10).AddComponent<Camera>();
		new GameObject("Input").AddComponent<TouchListener>();
		Inventory inventory = new GameObject("Inventory").AddComponent<Inventory>();
		inventory.getEntity = new InventorySlot[6];
		for (int i = 0; i < 6; i++) {
			inventory.getEntity[i] = Obj("slot" + i, -4 + i, -3, -5, null, false).AddComponent<InventorySlot>();
		}
		Obj("Exit", 4, 0, -1).AddComponent<Exit>();
		Obj("main_menu", 0, 0, 0, null, false);
		Obj("title_bg", 0, 0, 0, null, false).AddComponent<Settings>();
		Obj("restart", 0, 0, 0, null, false).AddComponent<RestartLevel>();
		return Obj("Items", 0, 0, 0, null, false).AddComponent<T>();
	}

	/// <summary>
	/// An object with a sprite, a sound, an animator and, unless told otherwise, a unit box collider.
	/// </summary>
	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, bool collider = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Animator>();
		if (collider) {
			go.AddComponent<BoxCollider2D>();
		}
		return go;
	}

	public static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// An item that a tap picks up; released on one of the targets it sends useMessage.
	/// </summary>
	public static GameObject Item(string name, float x, float y, string useMessage, params GameObject[] targets)
	{
		GameObject go = Obj(name, x, y, -2);
		Entity entity = go.AddComponent<Entity>();
		entity.clickToPickUp = true;
		entity.useMessage = useMessage;
		entity.targets = targets;
		return go;
	}

	public static void Step(float seconds = Host.frame)
	{
		Host.Step(seconds);
	}

	public static Vector2 Screen(Vector3 world)
	{
		return Camera.main.WorldToScreenPoint(world);
	}

	public static void Down(Vector3 world)
	{
		Host.SetPointer(Screen(world), true);
		Step();
	}

	public static void Move(Vector3 world)
	{
		Host.SetPointer(Screen(world), true);
		Step();
	}

	public static void Up()
	{
		Host.SetPointer(Input.mousePosition, false);
		Step();
	}

	public static void Tap(GameObject go)
	{
		Down(go.transform.position);
		Up();
	}

	/// <summary>
	/// Presses at one point, moves to the other in ten steps and, unless told otherwise, releases.
	/// </summary>
	public static void Drag(Vector3 from, Vector3 to, bool release = true)
	{
		Down(from);
		for (int i = 1; i <= 10; i++) {
			Move(Vector3.Lerp(from, to, i / 10f));
		}
		if (release) {
			Up();
		}
	}

	/// <summary>
	/// Drags the item from where it lies (its slot) onto the target and releases it there.
	/// </summary>
	public static void Use(GameObject item, GameObject target)
	{
		Drag(item.transform.position, target.transform.position);
	}

	public static void Pick(params GameObject[] items)
	{
		foreach (GameObject item in items) {
			Tap(item);
		}
	}

	public static void Shake()
	{
		Host.SetAcceleration(new Vector3(3, 0, -1));
		Step();
		Host.SetAcceleration(new Vector3(0, 0, -1));
		Step();
	}

	/// <summary>
	/// Two objects meet (or part), told to both as the physics would.
	/// </summary>
	public static void Meet(GameObject a, GameObject b, bool enter = true)
	{
		string message = enter ? "OnTriggerEnter2D" : "OnTriggerExit2D";
		a.SendMessage(message, b.GetComponent<Collider2D>());
		b.SendMessage(message, a.GetComponent<Collider2D>());
	}

	public static bool ExitOpen {
		get { return GameObject.Find("Exit").GetComponent<Exit>().isOpen; }
	}

	public static bool InSlot(GameObject item)
	{
		return item.transform.parent != null && item.transform.parent.GetComponent<InventorySlot>() != null;
	}
}
