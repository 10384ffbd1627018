using UnityEngine;

/// <summary>
/// One place in the inventory, holding one item or none.
/// </summary>
public class InventorySlot : MonoBehaviour {
	private Entity entity;

	void Start () {
	
	}

	public Entity get()
	{
		return entity;
	}

	public void put(Entity item)
	{
		entity = item;
		item.transform.parent = transform;
		item.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Empties the slot and takes its item out of play; an empty slot stays as it is.
	/// </summary>
	public void remove()
	{
		if (entity != null) {
			entity.gameObject.SetActive(false);
			entity = null;
		}
	}
}
