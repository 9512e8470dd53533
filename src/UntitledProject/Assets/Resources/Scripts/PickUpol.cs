/*
 * A pickup variant that adds item id on a click while inRange is true, then removes this
 * component. It plays no sound and leaves the object visible.
 */
using UnityEngine;

public class PickUpol : MonoBehaviour {

  public int id;
  private Inventory inv;

  private bool inRange;

  void onTriggerEnter (Collider other) {
    print("entered");
    if (other.tag == "Player") {
      inRange = true;
      print(inRange);
    }
  }
  
  // Use this for initialization
  void Start () {

    inv = GameObject.Find("inventory").GetComponent<Inventory>();
    inRange = false;
  }
  
  // Update is called once per frame
  void Update () {
    
    if (inRange == true && Input.GetMouseButtonDown(0)) {
      print("click");
      inv.add(id);
      Destroy(this);
    }
	}
}
