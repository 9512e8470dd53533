/*
 * Drives the host with command strings and checks both the screen line and everything written to
 * the console. The constructor sends console output to a new writer and reloads the menu, which
 * clears the shared scene, coroutines and labels before each test.
 */
using System;
using System.IO;
using Xunit;

// Plays the game through the host's commands, as a player would. One class: the engine's scene is one.
public class GameTests {
  readonly StringWriter output = new StringWriter();

  public GameTests() {
    Console.SetOut(output);
    Host.Load(0);
  }

  /// <summary>
  /// Each command is one frame, and only the screen after the last one is returned.
  /// </summary>
  static string Play(params string[] commands) {
    foreach (var command in commands) Host.Run(command);
    return Host.Screen();
  }

  [Fact]
  public void MenuStartsTheGameAndQuitEndsIt() {
    Assert.StartsWith("screen: level 0;", Play("move 1 0 0", "enter door"));
    Assert.Contains("nothing to reach: door", output.ToString());
    Assert.StartsWith("screen: level 1;", Play("start"));
    // Main first reloads level 0, then runs these lines until input ends or Application.quit is
    // set.
    Console.SetIn(new StringReader("quit\nstart\n"));
    Host.Main();
    Assert.StartsWith("screen: level 0;", Host.Screen());
  }

  [Fact]
  public void PickingUpTakesOnlyWhatIsInReach() {
    // The oven sits at (-3, 0, 53) and the player at the origin, a squared distance of 9 + 2809 =
    // 2818, far above the reach limit of 100.
    Assert.Contains("labels: ;", Play("start", "click", "enter oven", "enter candles box", "exit candles box", "click"));
    Assert.Contains("nothing to reach: oven", output.ToString());
    var screen = Play("enter wish box", "click");
    Assert.Contains("labels: wish;", screen);
    Assert.DoesNotContain("wish box", screen);
  }

  [Fact]
  public void DoorTakesOnlyAPlayerWithAllFourThingsToTheKitchen() {
    Assert.Contains("player (0, 0, 0)", Play("start", "enter wish box", "enter candles box", "enter matches box", "click", "enter door"));
    var screen = Play("enter batter box", "click", "enter door");
    Assert.Contains("player (0, 0, 50)", screen);
    Assert.Contains("dirlight 1 RGBA(1, 1, 0, 1)", screen);
  }

  [Fact]
  public void WallsSendAStrayPlayerBackAndTheLampFollowsThePlayer() {
    Play("start");
    foreach (var wall in new[] { "0 0 -10", "-10 0 0", "10 0 0" }) {
      Assert.Contains("player (0, 0, 0)", Play("move " + wall));
    }
    var screen = Play("move 0 0 20");
    Assert.Contains("player (0, 0, 20)", screen);
    Assert.Contains("lamp RGBA", screen);
    Assert.DoesNotContain("lamp RGBA", Play("move 0 0 21"));
  }

  [Fact]
  public void KitchenBakesTheCakeAndBlowingOutTheCandlesWins() {
    // From (0, 0, 50) the oven is in reach (9 + 9 = 18), yet clicking it before anything is picked
    // up shows no labels.
    Assert.Contains("labels: ;", Play("start", "move 0 0 50", "enter oven", "click", "exit oven"));
    Play("move 0 0 0", "enter wish box", "enter candles box", "enter matches box", "enter batter box", "click", "enter door", "enter cake");
    Assert.Contains("nothing to reach: cake", output.ToString());
    Assert.Contains("labels: wish, candles, matches, cake;", Play("enter oven", "click"));
    Assert.Contains("shown: cake;", Play("enter table", "click"));
    Assert.Contains("candles 2;", Play("enter cake", "click"));
    Assert.Contains("flames 2;", Play("enter candles", "click"));
    var screen = Play("enter flames", "click");
    Assert.Contains("labels: You win!!!;", screen);
    Assert.DoesNotContain("dirlight 1", screen);
    Assert.Contains("You win!!!", Play("wait 2"));
    Assert.StartsWith("screen: level 0;", Play("wait 1"));
    // Splitting on the sound line gives one more piece than there are matches, so 2 means the line
    // was written once.
    Assert.Equal(2, output.ToString().Split("sound: flames").Length);
  }
}
