/*
 * Holds the shared item list, whose positions serve as the ids that Inventory uses.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemDatabase : MonoBehaviour {
  public List<Item> items = new List<Item>();
}
