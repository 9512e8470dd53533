/*
 * Each frame, snaps this object back to location's position once its z reaches the front trigger
 * or its x reaches the right or left trigger. This keeps it between those bounds.
 */
using UnityEngine;

public class teleportplayer : MonoBehaviour {
  
	public GameObject teleportTriggerFront;
  public GameObject teleportTriggerLeft;
	public GameObject teleportTriggerRight;
 
	public GameObject location;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    if (transform.position.z <= teleportTriggerFront.transform.position.z || 
      transform.position.x <= teleportTriggerRight.transform.position.x || 
      transform.position.x >= teleportTriggerLeft.transform.position.x) {
      
      transform.position = location.transform.position;
    }
	}
}
