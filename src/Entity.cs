using UnityEngine;

/// <summary>
/// An item. A tap picks it up when clickToPickUp is set. From its inventory slot it is dragged
/// out and released on one of its targets: useMessage then goes to the receiver ("Items" unless
/// the scene sets one) with the target hit, or with the item itself when sendItem is set. The
/// item leaves play when the handler calls removeActiveEntity(), and goes back to its slot
/// otherwise.
/// </summary>
public class Entity : MonoBehaviour {
	public bool clickToPickUp;
	public GameObject receiver;
	public string pickUpMessage;
	public GameObject[] targets = new GameObject[0];
	public string useMessage;
	public bool sendItem;

	void Start () {
	
	}

	public void clickToPickUpTurnOn()
	{
		clickToPickUp = true;
	}

	public void clickToPickUpTurnOff()
	{
		clickToPickUp = false;
	}

	public void PickUp()
	{
		foreach (InventorySlot slot in inventory().getEntity) {
			if (slot.get() == null) {
				slot.put(this);
				if (!string.IsNullOrEmpty(pickUpMessage)) {
					getReceiver().SendMessage(pickUpMessage, gameObject);
				}
				return;
			}
		}
	}

	void OnTouchDown(Vector2 pos)
	{
		if (getSlot() == null && clickToPickUp) {
			PickUp();
		}
	}

	void OnTouchDrag(Vector2 pos)
	{
		if (getSlot() != null) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint(pos);
			transform.position = new Vector3(worldPos.x, worldPos.y, transform.position.z);
		}
	}

	void OnTouchUp()
	{
		if (getSlot() == null) {
			return;
		}
		foreach (Collider2D col in Physics2D.OverlapPointAll(transform.position)) {
			if (System.Array.IndexOf(targets, col.gameObject) >= 0 && !string.IsNullOrEmpty(useMessage)) {
				inventory().activeEntity = this;
				getReceiver().SendMessage(useMessage, sendItem ? gameObject : col.gameObject);
				inventory().activeEntity = null;
				break;
			}
		}
		if (getSlot() != null) {
			transform.localPosition = Vector3.zero;
		}
	}

	private Inventory inventory()
	{
		return GameObject.Find("Inventory").GetComponent<Inventory>();
	}

	private InventorySlot getSlot()
	{
		foreach (InventorySlot slot in inventory().getEntity) {
			if (slot.get() == this) {
				return slot;
			}
		}
		return null;
	}

	private GameObject getReceiver()
	{
		return receiver != null ? receiver : GameObject.Find("Items");
	}
}
