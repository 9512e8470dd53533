/*
 * While the player is inside the trigger, a click swaps item 3 for item 4 and plays the open and
 * pickup clips. It then removes this component, so the swap happens only once.
 */
using UnityEngine;

public class Oven : MonoBehaviour {

  private bool inRange;
  private Inventory inv;

 public AudioClip open;
 public AudioClip pickup;

  private AudioSource source;

  void OnTriggerEnter(Collider other) {
    print("oven");
    if (other.tag == "Player") {
      inRange = true;
      print(inRange);
    }
  }

  void OnTriggerExit(Collider other) {
    if (other.tag == "Player") {
      inRange = false;
      print(inRange);
    }
  }
  // Use this for initialization
  void Start () {

    inv = GameObject.Find("inventory").GetComponent<Inventory>();
    inRange = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    if (inRange == true && Input.GetMouseButtonDown(0) && inv.contains(3) == true) {
      print("click");
      // PlayOneShot lets both clips overlap on the single AudioSource, so the second does not cut
      // off the first.
      source.PlayOneShot(open);
      source.PlayOneShot(pickup);
      inv.add(4);
      inv.remove(3);
      Destroy(this);
   }
  
 }
}
