/*
 * Any trigger entry copies originLight's color onto "dirlight 1". If the inventory holds exactly
 * four items, it also plays the room clip on the main camera and moves the entering object to
 * destination's position and rotation.
 */
using UnityEngine;

public class TeleportPlayer : MonoBehaviour {
  public GameObject destination;
  public GameObject originLight;
  
  private GameObject light;

  private Inventory inv;

 private AudioSource source;
 public AudioClip room;

  // Use this for initialization
  void Start () {
    light = GameObject.Find("dirlight 1");
    inv = GameObject.Find("inventory").GetComponent<Inventory>();
    source = GameObject.Find("MainCamera").GetComponent<AudioSource>();
  }

  void OnTriggerEnter(Collider other) {
    light.GetComponent<Light>().color = originLight.GetComponent<Light>().color;


    // The check counts list entries, not particular ids, so any four held items pass.
    if (inv.inventory.Count == 4) {
      source.clip = room;
      source.Play();
      other.transform.position = destination.transform.position;
      other.transform.rotation = destination.transform.rotation;
    }
    
  }
}
