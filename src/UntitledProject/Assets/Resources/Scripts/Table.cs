/*
 * When the player clicks in range while holding item 4, it removes that item, plays a sound and
 * makes the "cake" object visible and collidable. It then removes this component.
 */
using UnityEngine;

public class Table : MonoBehaviour {

  private bool inRange;
  private Inventory inv;
  private GameObject cake;

 private AudioSource source;

  void OnTriggerEnter(Collider other) {
    print("table");
    if (other.tag == "Player") {
      inRange = true;
    }
  }

  void OnTriggerExit(Collider other) {
    if (other.tag == "Player") {
      inRange = false;
    }
  }
  // Use this for initialization
  void Start () {

    inv = GameObject.Find("inventory").GetComponent<Inventory>();
    cake = GameObject.Find("cake");
    inRange = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    if (inRange == true && Input.GetMouseButtonDown(0) && inv.contains(4) == true) {
      print("click");
      inv.remove(4);
      source.Play();
      // Turning on the cake's colliders lets its trigger detect the player for the next step.
      cake.GetComponent<CapsuleCollider>().enabled = true;
      cake.GetComponent<MeshRenderer>().enabled = true;
      cake.GetComponent<SphereCollider>().enabled = true;

      Destroy(this);
   }
  
 }
}
