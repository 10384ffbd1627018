using UnityEngine;

/// <summary>
/// The object "Inventory": its slots, and the item being used while its handler runs.
/// </summary>
public class Inventory : MonoBehaviour {
	public InventorySlot[] getEntity = new InventorySlot[0];
	public Entity activeEntity;

	void Start () {
	
	}

	/// <summary>
	/// Takes the item being used out of play.
	/// </summary>
	public void removeActiveEntity()
	{
		foreach (InventorySlot slot in getEntity) {
			if (activeEntity != null && slot.get() == activeEntity) {
				slot.remove();
			}
		}
	}
}
