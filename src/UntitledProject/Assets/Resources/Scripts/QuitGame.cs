/*
 * Quits the application when quitGame is called; in the editor, Application.Quit has no effect.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour {
  public void quitGame() {
    Application.Quit();
  }
}
