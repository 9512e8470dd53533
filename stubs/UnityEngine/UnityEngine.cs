// A plain stand-in for the Unity engine, which no registry serves: only the members that the
// scripts call, and the few that the host (src/Host) needs to build a scene and run its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

  public class Object {
    public string name;

    /// <summary>
    /// Removes only a component from its object's list, and at once; a GameObject passed in stays
    /// in the scene, unlike Unity, which destroys it.
    /// </summary>
    public static void Destroy(Object obj) {
      if (obj is Component c) c.gameObject.components.Remove(c);
    }
  }

  public class GameObject : Object {
    public static List<GameObject> scene = new List<GameObject>();
    public List<Component> components = new List<Component>();
    public Transform transform;
    public string tag;

    public GameObject(string name) {
      this.name = name;
      transform = AddComponent<Transform>();
      scene.Add(this);
    }

    public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new() {
      var c = new T { gameObject = this };
      components.Add(c);
      return c;
    }

    // Calls the method, public or private, on each enabled component that has it.
    public void SendMessage(string methodName, object value = null) {
      foreach (var c in components.ToArray()) {
        var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m != null && (c as Behaviour)?.enabled != false) {
          m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
      }
    }
  }

  public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
  }

  public class Transform : Component, IEnumerable {
    public Vector3 position;
    public Quaternion rotation;
    List<Transform> children = new List<Transform>();

    /// <summary>
    /// Only adds the child to the parent's list; unlike Unity, the child is not taken out of an
    /// earlier parent's list.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
    public IEnumerator GetEnumerator() => children.GetEnumerator();
  }

  public class Behaviour : Component {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour {
    // The coroutines waiting, with the time each waits for; the host resumes them.
    public static List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();

    public static void print(object message) => Console.WriteLine(message);
    public void StartCoroutine(IEnumerator routine) => Resume(routine);

    public static void Resume(IEnumerator routine) {
      if (routine.MoveNext()) {
        coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
      }
    }
  }

  public class WaitForSeconds {
    public float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x}, {y}, {z})";
  }

  public struct Quaternion { }

  public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
  }

  public struct Rect {
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
  }

  public class Collider : Behaviour { }
  public class SphereCollider : Collider { }
  public class CapsuleCollider : Collider { }
  public class MeshRenderer : Behaviour { }

  public class Light : Behaviour {
    public Color color = new Color(1, 1, 1, 1);
  }

  public class AudioClip : Object { }
  public class Texture2D : Object { }

  // The speaker's stand-in: a sound is a line naming its clip.
  public class AudioSource : Behaviour {
    public AudioClip clip;
    public void Play() => PlayOneShot(clip);
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
  }

  public static class GUI {
    public static List<string> labels = new List<string>();
    public static bool drawing;

    public static void Label(Rect position, string text) {
      if (!drawing) throw new ArgumentException("GUI functions can only be called from inside OnGUI");
      labels.Add(text);
    }

    /// <summary>
    /// Records the texture's name as label text, where Unity draws the image.
    /// </summary>
    public static void Label(Rect position, Texture2D image) => Label(position, image.name);
  }

  public static class Input {
    public static bool mouseDown;
    /// <summary>
    /// Only button 0 can report a press here, unlike Unity, where buttons 1 and 2 can too.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
  }

  public static class Time {
    public static float time;
  }

  public static class Application {
    public static int level = -1;
    public static bool quit;
    /// <summary>
    /// Only records the index; unlike Unity, no scene loads here.
    /// </summary>
    public static void LoadLevel(int index) => level = index;
    public static void Quit() => quit = true;
  }
}
