/*
 * Gives the player the item at position id when they click inside this object's trigger. It then
 * hides the mesh, disables the sphere collider and removes this component.
 */
using UnityEngine;

public class PickUp : MonoBehaviour {

  private bool inRange;
  public int id;
  private Inventory inv;

  private AudioSource source;

  void OnTriggerEnter(Collider other) {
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
    inRange = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    if (inRange == true && Input.GetMouseButtonDown(0)) {
      print("click");
      inv.add(id);
      source.Play();
      GetComponent<MeshRenderer>().enabled = false;
      // Disabling the collider stops trigger events here, and Destroy(this) then ends the
      // per-frame click check.
      GetComponent<SphereCollider>().enabled = false;
      Destroy(this);
    }
  }
}
