/*
 * Lets the player, while inside this object's trigger, click once to remove item 1, play a sound
 * and reveal the candles. It only responds when neither item 3 nor item 4 is held.
 */
using UnityEngine;

public class Cake : MonoBehaviour {

  private bool inRange;
  private Inventory inv;
  private GameObject candles;

  private AudioSource source;

  void OnTriggerEnter(Collider other) {
    print("cake");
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
    candles = GameObject.Find("candles");
    inRange = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    if (inRange == true && Input.GetMouseButtonDown(0) && inv.contains(3) == false && inv.contains(4) == false) {
      print("click");
      inv.remove(1);
      source.Play();
      foreach (Transform n in candles.transform) {
        n.gameObject.GetComponent<MeshRenderer>().enabled = true;
      }
      // Enabling the candles' sphere collider lets their trigger notice the player for the next
      // step.
      candles.GetComponent<SphereCollider>().enabled = true;
   
      // Removing only this component makes the click a one-time action, while the object itself
      // stays in the scene.
      Destroy(this);
   }
  
 }
}
