/*
 * Holds references to items from the ItemDatabase list and draws each item's icon in a 64-pixel
 * column down the left side.
 */
using UnityEngine;
using System.Collections.Generic;

public class Inventory : MonoBehaviour {
	
	ItemDatabase db;
	
	public List<Item> inventory = new List<Item>();

	void Start () {
    db = GameObject.FindGameObjectWithTag("itemdb").GetComponent<ItemDatabase>();
	}

  void OnGUI() {
    for (int i = 0; i < inventory.Count; i++) {
      GUI.Label(new Rect(10, 64 * i + 10, 64, 64), inventory[i].icon);
    }
  }
	
	/// <summary>
	/// The id is a position in db.items, not Item.id, and an out-of-range id throws.
	/// </summary>
	public void add(int id) {
	  inventory.Add(db.items[id]);
	}

  public void remove(int id) {
    inventory.Remove(db.items[id]);
  }

  public bool contains(int id) {
    return inventory.Contains(db.items[id]);
  }
}
