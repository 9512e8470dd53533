// The start: does the part of the host that the Unity player does. It builds the menu (level 0) and
// the game (level 1) that the scripts look up, and runs one frame for each command on standard input.
using System;
using System.Linq;
using UnityEngine;

public static class Host {
  /// <summary>
  /// The level built last; Run compares it with Application.level to rebuild once a script has
  /// loaded another level.
  /// </summary>
  static int loaded;
  static bool started;
  static string screen;
  static Collider player;

  public static void Main() {
    Load(0);
    // Stops at the end of input or once Application.Quit has been called.
    for (string line; !Application.quit && (line = Console.ReadLine()) != null;) {
      Run(line);
    }
  }

  // Loads a level: the old scene and its coroutines go.
  public static void Load(int level) {
    Application.LoadLevel(level);
    loaded = level;
    started = false;
    player = null;
    // The scene, waiting coroutines and labels are static, so without these clears the old level's
    // objects would keep getting messages.
    GameObject.scene.Clear();
    MonoBehaviour.coroutines.Clear();
    GUI.labels.Clear();
    // Any level but 0 builds the game.
    if (level == 0) {
      var menu = new GameObject("menu");
      menu.AddComponent<LoadGame>();
      menu.AddComponent<QuitGame>();
    }
    else {
      Game();
    }
  }

  // Runs one command as one frame.
  public static void Run(string command) {
    // At most two parts, so "move 1 0 0" gives "move" and "1 0 0". A missing argument throws
    // IndexOutOfRangeException, caught below.
    var word = command.Split(' ', 2);
    // Start goes out on the first frame after each load, ahead of that frame's command.
    if (!started) Send("Start");
    started = true;
    // Set for the click frame only, so one click is one press.
    Input.mouseDown = word[0] == "click";
    try {
      switch (word[0]) {
        case "start": GameObject.Find("menu")?.GetComponent<LoadGame>().LoadScene(1); break;
        case "quit": GameObject.Find("menu")?.GetComponent<QuitGame>().quitGame(); break;
        case "click": break;
        case "enter": Touch(word[1], "OnTriggerEnter"); break;
        case "exit": Touch(word[1], "OnTriggerExit"); break;
        case "move":
          var xyz = word[1].Split(' ').Select(float.Parse).ToArray();
          // There is no player on the menu, so a move there does nothing.
          player?.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
          break;
        case "wait": Time.time += float.Parse(word[1]); break;
        default: throw new FormatException();
      }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
      Console.WriteLine("commands: start, quit, click, enter NAME, exit NAME, move X Y Z, wait SECONDS");
    }
    Send("Update");
    // A snapshot: a coroutine that yields again joins the live list and waits for a later frame,
    // so it never runs twice in one frame.
    foreach (var c in MonoBehaviour.coroutines.ToArray()) {
      if (c.at <= Time.time && MonoBehaviour.coroutines.Remove(c)) MonoBehaviour.Resume(c.routine);
    }
    GUI.labels.Clear();
    GUI.drawing = true;
    Send("OnGUI");
    GUI.drawing = false;
    // Loaded after the frame, so that frame's messages finish on the old scene; the new one gets
    // Start on the next command.
    if (Application.level != loaded) Load(Application.level);
    var now = Screen();
    if (now != screen) Console.WriteLine(screen = now);
  }

  // What a player sees: the GUI labels, the objects shown, the lights lit and where the player is.
  public static string Screen() {
    // Objects without a Light give null and are dropped.
    var lights = GameObject.scene.Select(o => o.GetComponent<Light>()).Where(l => l?.enabled == true);
    return $"screen: level {loaded}; labels: {string.Join(", ", GUI.labels)}; shown: "
      + string.Join(", ", GameObject.scene.Where(o => o.GetComponent<MeshRenderer>()?.enabled == true).Select(o => o.name))
      + "; lit: " + string.Join(", ", lights.Select(l => l.gameObject.name + " " + l.color))
      + "; player " + GameObject.Find("player")?.transform.position;
  }

  static void Send(string message) {
    // A snapshot, so objects added or removed by a message don't disturb the loop.
    foreach (var o in GameObject.scene.ToArray()) o.SendMessage(message);
  }

  // The player walks into or out of a trigger: one with an enabled collider within reach.
  static void Touch(string name, string message) {
    var o = GameObject.Find(name);
    var a = o?.transform.position ?? default;
    var b = player?.transform.position ?? default;
    float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
    // Reach is a squared distance of at most 100. From the origin, the box at (-3, 0, 5) gives 9 +
    // 25 = 34 and is in reach; the oven at (-3, 0, 53) gives 9 + 2809 and is not. Without a
    // player, the origin is used.
    if (o != null && o.components.OfType<Collider>().Any(c => c.enabled) && dx * dx + dy * dy + dz * dz <= 100) {
      o.SendMessage(message, player);
    }
    else {
      Console.WriteLine("nothing to reach: " + name);
    }
  }

  static GameObject Add(string name, float x = 0, float z = 0) {
    var o = new GameObject(name);
    o.transform.position = new Vector3(x, 0, z);
    return o;
  }

  static AudioClip Clip(string name) => new AudioClip { name = name };

  // An object in the kitchen with its own sound and a trigger.
  static GameObject Kitchen(string name, float x, bool trigger) {
    var o = Add(name, x, 53);
    o.AddComponent<AudioSource>().clip = Clip(name);
    // Cake, candles and flames start with their collider off, so they stay out of reach until it
    // is enabled.
    o.AddComponent<SphereCollider>().enabled = trigger;
    return o;
  }

  // Candles or flames: a few parts, hidden until the step before shows them.
  static GameObject Parts(string name) {
    var o = Kitchen(name, 3, false);
    for (int i = 0; i < 3; i++) {
      var part = Add(name + " " + i, 3, 53);
      part.AddComponent<MeshRenderer>().enabled = false;
      part.transform.SetParent(o.transform);
    }
    return o;
  }

  static void Game() {
    var names = new[] { "wish", "candles", "matches", "batter", "cake" };
    var db = Add("itemdb");
    db.tag = "itemdb";
    // Ids follow the names, wish 0 up to cake 4; the boxes use 0 to 3.
    var items = db.AddComponent<ItemDatabase>().items;
    for (int i = 0; i < names.Length; i++) {
      items.Add(new Item { name = names[i], id = i, icon = new Texture2D { name = names[i] } });
    }
    Add("inventory").AddComponent<Inventory>();
    Add("dirlight 1").AddComponent<Light>();
    Add("MainCamera").AddComponent<AudioSource>();

    var p = Add("player");
    p.tag = "Player";
    player = p.AddComponent<CapsuleCollider>();
    var walls = p.AddComponent<teleportplayer>();
    walls.teleportTriggerFront = Add("front wall", 0, -10);
    walls.teleportTriggerRight = Add("right wall", -10, 0);
    walls.teleportTriggerLeft = Add("left wall", 10, 0);
    walls.location = Add("start");

    var lamp = Add("lamp");
    lamp.AddComponent<Light>();
    lamp.AddComponent<enablelight>().lightTrigger = Add("lamp switch", 0, 20);

    // The first room: the four things to pick up, and the door to the kitchen.
    for (int i = 0; i < 4; i++) {
      // The boxes are at x -3, -1, 1 and 3, z 5, all within reach of the start.
      var box = Add(names[i] + " box", 2 * i - 3, 5);
      box.AddComponent<PickUp>().id = i;
      box.AddComponent<AudioSource>().clip = Clip("pick up");
      box.AddComponent<MeshRenderer>();
      box.AddComponent<SphereCollider>();
    }
    var door = Add("door", 0, 8);
    door.AddComponent<SphereCollider>();
    var teleport = door.AddComponent<TeleportPlayer>();
    // From z 50 the kitchen objects at z 53 are in reach: the oven gives 9 + 9 = 18.
    teleport.destination = Add("kitchen", 0, 50);
    teleport.originLight = Add("kitchen light", 0, 50);
    teleport.originLight.AddComponent<Light>().color = new Color(1, 1, 0, 1);
    teleport.room = Clip("kitchen");

    // The kitchen.
    var oven = Kitchen("oven", -3, true).AddComponent<Oven>();
    oven.open = Clip("oven door");
    oven.pickup = Clip("pick up");
    Kitchen("table", 3, true).AddComponent<Table>();
    var cake = Kitchen("cake", 3, false);
    cake.AddComponent<Cake>();
    cake.AddComponent<MeshRenderer>().enabled = false;
    cake.AddComponent<CapsuleCollider>().enabled = false;
    Parts("candles").AddComponent<Candles>();
    Parts("flames").AddComponent<Flames>();
  }
}
