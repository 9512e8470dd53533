/*
 * A plain serializable record of an item's name, id, description, icon and model.
 */
using UnityEngine;

[System.Serializable]
public class Item {

  public string name;
  public int id;
  public string desc;
  public Texture2D icon;
  public GameObject model;
}
