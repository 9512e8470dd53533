/*
 * Follows the same pattern as the cake step. A click in range, with items 1, 3 and 4 all absent,
 * removes item 2, plays a sound, and shows every child renderer of "flames" along with its sphere
 * collider.
 */
using UnityEngine;

public class Candles : MonoBehaviour {

  private bool inRange;
  private Inventory inv;
  private GameObject flames;

  private AudioSource source;

  void OnTriggerEnter(Collider other) {
    print("candles");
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
    flames = GameObject.Find("flames");
    inRange = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    // Item 1 must already be gone, so this step can only follow the cake step, which removes it.
    if (inRange == true && Input.GetMouseButtonDown(0) &&
      inv.contains(1) == false && inv.contains(3) == false && inv.contains(4) == false) {
      print("click");
      inv.remove(2);
      source.Play();
      foreach (Transform n in flames.transform) {
        n.gameObject.GetComponent<MeshRenderer>().enabled = true;
      }
      flames.GetComponent<SphereCollider>().enabled = true;
   
      Destroy(this);
   }
  
 }
}
