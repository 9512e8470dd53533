/*
 * Runs the last stage in two parts. A click in range, with items 1 through 4 all absent, shows the
 * flame children and sets blownOut. Later, once item 0 is in the inventory, it hides them, turns
 * off "dirlight 1" and reloads scene 0 after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Flames : MonoBehaviour {

  private bool inRange;
  private bool blownOut;
  private Inventory inv;

  private AudioSource source;

  void OnTriggerEnter(Collider other) {
    print("flame");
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
    blownOut = false;
    source = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update () {

    if (inRange == true && Input.GetMouseButtonDown(0) &&
      inv.contains(1) == false && inv.contains(2) == false && inv.contains(3) == false && inv.contains(4) == false) {
      print("click");
      // The flag stops the flames being shown again, and it gates both the branch below and the
      // label in OnGUI.
      if (blownOut == false) {
        foreach (Transform n in transform) {
          n.gameObject.GetComponent<MeshRenderer>().enabled = true;
        }
        blownOut = true;
      }
    }

    // This check needs neither range nor a click, so gaining item 0 anywhere ends the game once
    // blownOut is set.
    if (blownOut == true && inv.contains(0) == true) {
      inv.remove(0);
      source.Play();
      foreach (Transform n in transform) {
        n.gameObject.GetComponent<MeshRenderer>().enabled = false;
      }

      GameObject.Find("dirlight 1").GetComponent<Light>().enabled = false;
      StartCoroutine (End ());
   }
  
 }

 void OnGUI() {
    if (blownOut == true) {
      GUI.Label (new Rect (150, 150, 50, 50), "You win!!!");
    }
 }

 IEnumerator End() {
    yield return new WaitForSeconds(3);
    Application.LoadLevel(0);
 }
}
