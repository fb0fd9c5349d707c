/*
 * Drives the washing-machine door and its start button through taps. The door sits at the origin
 * with the closed sprite and holds a hidden load with one Shirt child. Its two drop areas start
 * with their colliders off, and the start button is a box at (3, -2).
 */
using UnityEngine;
using Xunit;

public class WashingMachineTests : SceneTest {
  private readonly Sprite open = new Sprite (), closed = new Sprite ();
  private readonly GameObject load, startButton;
  private readonly MGDoor door;

  /// <summary>
  /// xUnit makes a new instance for each test, so this setup runs fresh each time, after SceneTest
  /// has reset Host and PlayerPrefs.
  /// </summary>
  public WashingMachineTests () {
    GameObject d = Box ("Door");
    d.AddComponent<SpriteRenderer> ().sprite = closed;
    door = d.AddComponent<MGDoor> ();
    door.openS = open;
    door.closeS = closed;
    load = Make ("Load", parent: d.transform);
    load.SetActive (false);
    Make ("Shirt", parent: load.transform);
    door.itemColor1 = Make ("Red");
    door.itemColor2 = Make ("Blue");
    door.itemColor1.AddComponent<SpriteRenderer> ();
    door.itemColor2.AddComponent<SpriteRenderer> ();
    door.dropAll1 = Box ("Drop red", 5, 5);
    door.dropAll2 = Box ("Drop blue", -5, 5);
    door.dropAll1.collider2D.enabled = door.dropAll2.collider2D.enabled = false;
    door.targetDoor = Hidden ("Target");
    door.myHint = Make ("Hint");
    startButton = door.MGButton = Box ("Start", 3, -2);
  }

  [Fact]
  public void TappingTheClosedEmptyDoorOpensTheDropAreaAndLocks () {
    // With red hidden and blue shown, only the red drop area may open.
    door.itemColor1.GetComponent<SpriteRenderer> ().enabled = false;
    Host.Frame ();
    Tap (0, 0);
    Assert.Equal (open, door.GetComponent<SpriteRenderer> ().sprite);
    Assert.True (door.dropAll1.collider2D.enabled);
    Assert.False (door.dropAll2.collider2D.enabled);
    Assert.True (door.targetDoor.activeSelf);
    Assert.False (door.collider2D.enabled);
    Assert.False (door.myHint.activeSelf);
  }

  /// <summary>
  /// Both colours hidden enables dropAll2 and shows the target. Red shown with blue hidden enables
  /// neither drop area and leaves the target hidden.
  /// </summary>
  [Theory]
  [InlineData (false, false)]
  [InlineData (true, false)]
  public void DoorPicksTheDropAreaByWhichColourItemIsHidden (bool redShown, bool blueShown) {
    door.itemColor1.GetComponent<SpriteRenderer> ().enabled = redShown;
    door.itemColor2.GetComponent<SpriteRenderer> ().enabled = blueShown;
    Host.Frame ();
    Tap (0, 0);
    Assert.False (door.dropAll1.collider2D.enabled);
    Assert.Equal (!redShown, door.dropAll2.collider2D.enabled);
    Assert.Equal (!redShown, door.targetDoor.activeSelf);
  }

  [Fact]
  public void ClosingALoadedDoorUnlocksTheStartButton () {
    // An active load and the open sprite make the door loaded and open. The button starts locked
    // so that unlocking it can be seen.
    load.SetActive (true);
    door.GetComponent<SpriteRenderer> ().sprite = open;
    startButton.collider2D.enabled = false;
    Host.Frame ();
    Tap (0, 0);
    Assert.Equal (closed, door.GetComponent<SpriteRenderer> ().sprite);
    Assert.True (startButton.collider2D.enabled);
  }

  [Fact]
  public void StartShakesTheLoadForFiveSecondsThenUnlocksTheDoor () {
    load.SetActive (true);
    door.collider2D.enabled = false;
    MGStart start = startButton.AddComponent<MGStart> ();
    start.doorTrans = door.transform;
    start.myHint = Make ("Start hint");
    start.showStatus = Make ("Lamp").AddComponent<SpriteRenderer> ();
    start.onS = new Sprite ();
    start.offs = new Sprite ();
    AudioSource sound = startButton.AddComponent<AudioSource> ();
    Host.Frame ();
    // Screen (3, -2) is (700, 100), which is the start button and not the door.
    Tap (3, -2);
    Assert.Equal (start.onS, start.showStatus.sprite);
    Assert.True (sound.isPlaying);
    Assert.False (startButton.collider2D.enabled);
    Assert.NotEqual (Vector3.zero, load.transform.GetChild (0).localPosition);
    // The checks at 4.9 s and 5.1 s bracket five seconds. After that the lamp, sound and Shirt
    // position must all be reset.
    Host.Run (4.9f);
    Assert.False (door.collider2D.enabled);
    Host.Run (0.2f);
    Assert.True (door.collider2D.enabled);
    Assert.Equal (start.offs, start.showStatus.sprite);
    Assert.False (sound.isPlaying);
    Assert.Equal (Vector3.zero, load.transform.GetChild (0).localPosition);
  }
}
