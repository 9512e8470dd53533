/*
 * Loads the scene at the given build index when LoadScene is called.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {
  public void LoadScene(int level) {
    Application.LoadLevel(level);
  }
}
