/*
 * Each frame, turns this light on while the "player" object's z is at or below lightTrigger's z,
 * and off otherwise.
 */
using UnityEngine;

public class enablelight : MonoBehaviour {
  private Light myLight;
  private GameObject player;
  public GameObject lightTrigger;

	// Use this for initialization
	void Start () {
    myLight = GetComponent<Light>();
    player = GameObject.Find("player");
	}
	
	// Update is called once per frame
	void Update () {
    if (player.transform.position.z <= lightTrigger.transform.position.z) {
      myLight.enabled = true;
    }
    else if (player.transform.position.z > lightTrigger.transform.position.z) {
      myLight.enabled = false;
    }
	}
}
