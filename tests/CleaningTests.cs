using UnityEngine;
using Xunit;

public class CleaningTests : SceneTest {
  private static ClearDust Layer (GameObject checker, float x) {
    GameObject layer = Box ("Dust", x);
    layer.AddComponent<SpriteRenderer> ();
    ClearDust dust = layer.AddComponent<ClearDust> ();
    dust.checker = checker;
    dust.canClear = true;
    return dust;
  }

  // Rubs over the whole 1 by 1 layer at x.
  private static void Wipe (float x) { Stroke (x - 0.25f, -0.25f, x + 0.25f, -0.25f, x + 0.25f, 0.25f, x - 0.25f, 0.25f); }

  [Fact]
  public void WipingTheLayerEndsTheStepAndTheCheckerGoes () {
    GameObject next = Hidden ("Next"), checker = Make ("Checker");
    checkClearnDoneNNext teller = checker.AddComponent<checkClearnDoneNNext> ();
    teller.myO = next;
    teller.newPos = Make ("Spot", 3).transform;
    ClearDust dust = Layer (checker, 0);
    dust.winEffect = Make ("Win", 9, 9);
    dust.DelCheckerWhenEnd = true;
    Host.Frame ();
    Wipe (0);
    Assert.True (next.activeSelf);
    Assert.Equal (1, Count ("Win(Clone)"));
    Assert.True (checker != null);
    Host.Run (2.1f);
    Assert.True (checker == null);
    Assert.False (dust.gameObject.activeSelf);
    Assert.True (dust == null);
  }

  [Fact]
  public void NothingIsPaintedWhileTheCheckerIsHidden () {
    GameObject checker = Hidden ("Checker");
    ClearDust dust = Layer (checker, 0);
    dust.canClear = false;
    dust.canFill = true;
    Host.Frame ();
    Wipe (0);
    Assert.Equal (0, dust.GetComponent<SpriteRenderer> ().color.a);
    checker.SetActive (true);
    Wipe (0);
    Assert.True (dust.GetComponent<SpriteRenderer> ().color.a >= 0.9f);
    Assert.True (dust.checkDone ());
  }

  [Fact]
  public void NextObjectShowsOnceEveryLayerReportedOnceAndSlidesToItsSpot () {
    GameObject next = Hidden ("Next"), checker = Make ("Checker");
    Drag drag = next.AddComponent<Drag> ();
    checkClearnDoneNNext teller = checker.AddComponent<checkClearnDoneNNext> ();
    teller.myO = next;
    teller.newPos = Make ("Spot", 3, 2).transform;
    teller.numOfDust = 2;
    checker.AddComponent<ClearnDustAddIn> ().numOfDust = 2;
    ClearDust first = Layer (checker, -1), second = Layer (checker, 1);
    first.winEffect = second.winEffect = Make ("Win", 9, 9);
    Host.Frame ();
    Wipe (-1);
    Wipe (-1);
    Assert.False (next.activeSelf);
    Assert.Equal (0, Count ("Win(Clone)"));
    Wipe (1);
    Assert.True (next.activeSelf);
    Assert.Equal (1, Count ("Win(Clone)"));
    Host.Run (1.1f);
    Assert.Equal (new Vector3 (3, 2, 0), next.transform.position);
    Assert.Equal (new Vector3 (3, 2, 0), drag.getStartPos ());
  }

  [Fact]
  public void SpongeLeavesSpacedFoamWithItsSoundOverDust () {
    GameObject dirt = Box ("Dirt"), sponge = Box ("Sponge", -3, 0, -1);
    dirt.tag = "Dust";
    dirt.collider2D.size = new Vector3 (4, 1, 0);
    sponge.AddComponent<Drag> ();
    AudioSource sound = sponge.AddComponent<AudioSource> ();
    makeWhenTouchTag maker = sponge.AddComponent<makeWhenTouchTag> ();
    maker.xaphongPrefab = Make ("Foam", 9, 9);
    maker.checker = Make ("Checker");
    maker.maxSpawn = 2;
    maker.Dis = 0.4f;
    Host.Frame ();
    Host.Press (Screen (-3, 0));
    Host.Frame ();
    Host.Move (Screen (-1.5f, 0));
    Host.Frame ();
    Host.Move (Screen (-1, 0));
    Host.Frame ();
    Assert.Equal (1, dirt.transform.childCount);
    Assert.True (sound.isPlaying);
    for (float x = -0.5f; x <= 1.5f; x += 0.5f) {
      Host.Move (Screen (x, 0));
      Host.Frame ();
    }
    Assert.Equal (3, dirt.transform.childCount);
    Host.Move (Screen (3.5f, 0));
    Host.Run (0.04f);
    Assert.False (sound.isPlaying);
    Host.Release ();
    Host.Run (1);
    Assert.Equal (new Vector3 (-3, 0, -1), sponge.transform.position);
  }

  [Fact]
  public void ItemGoesThroughItsStagesAndIsStored () {
    GameObject sponge = Box ("Sponge", -3, 3), towel = Box ("Towel", 3, 3), item = Box ("Plate"), bin = Box ("Rack", 3, -2);
    item.tag = "t";
    item.AddComponent<Drag> ();
    bin.AddComponent<TrashDrag> ();
    BATController bat = item.AddComponent<BATController> ();
    bat.Dust = Make ("Dust", parent: item.transform);
    bat.water = Make ("Water", parent: item.transform);
    bat.XP = Make ("Soap", parent: item.transform);
    bat.DustCl = sponge.collider2D;
    bat.waterCL = towel.collider2D;
    bat.hintRua = Make ("Hint wash");
    bat.hintLau = Make ("Hint wipe");
    bat.hintWater = Make ("Hint soap");
    bat.hintStore = Make ("Hint store");
    bat.targetStore = bin.collider2D;
    Host.Frame ();
    Assert.True (bat.hintRua.activeSelf && bat.hintLau.activeSelf && bat.hintWater.activeSelf);
    Host.Press (Screen (-3, 3));
    Host.Frame ();
    Assert.False (bat.hintRua.activeSelf || bat.hintLau.activeSelf || bat.hintWater.activeSelf);
    Host.Release ();
    item.transform.position = new Vector3 (1, 1, 0);
    Object.Destroy (bat.XP);
    Host.Run (1.1f);
    Assert.Equal (Vector3.zero, item.transform.position);
    Assert.False (bat.hintStore.activeSelf);
    Object.Destroy (bat.Dust);
    Object.Destroy (bat.water);
    Host.Run (0.1f);
    Assert.True (bat.hintStore.activeSelf);
    Stroke (0, 0, 3, -2, 3, -2);
    Assert.True (item.transform.parent == bin.transform);
    Assert.True (bat == null);
  }

  [Fact]
  public void ItemsComeOneAtATimeThenTheWin () {
    GameObject rack = Make ("Rack"), shelf = Make ("Shelf"), next = Hidden ("Next");
    GameObject cup = Make ("Cup", parent: rack.transform), bowl = Make ("Bowl", parent: rack.transform);
    cup.SetActive (false);
    bowl.SetActive (false);
    BATManager manager = Make ("Manager").AddComponent<BATManager> ();
    manager.parentBAT = rack.transform;
    manager.winEffect = Make ("Win", 9, 9);
    manager.nextThing = next;
    Host.Frame ();
    Assert.True (cup.activeSelf);
    Assert.False (bowl.activeSelf);
    cup.transform.parent = shelf.transform;
    Host.Frame ();
    Assert.True (bowl.activeSelf);
    Assert.False (next.activeSelf);
    bowl.transform.parent = shelf.transform;
    Host.Frame ();
    Assert.True (next.activeSelf);
    Assert.Equal (1, Count ("Win(Clone)"));
    Assert.True (manager == null);
  }

  [Fact]
  public void DraggedItemGoesHomeUnlessAnEmptyBinCatchesIt () {
    GameObject cup = Box ("Cup"), bowl = Box ("Bowl", 0, 2), bin = Box ("Bin", 3);
    cup.tag = bowl.tag = "t";
    cup.AddComponent<Drag> ();
    bowl.AddComponent<Drag> ();
    bin.AddComponent<TrashDrag> ();
    Host.Frame ();
    Host.Press (Screen (0, 2));
    Host.Frame ();
    Host.Move (Screen (1, 2));
    Host.Frame ();
    Assert.Equal (new Vector3 (1, 2, 0), bowl.transform.position);
    Host.Release ();
    Host.Run (0.6f);
    Assert.Equal (new Vector3 (0, 2, 0), bowl.transform.position);
    Stroke (0, 0, 3, 0, 3, 0);
    Assert.Equal ("w", cup.tag);
    Assert.True (cup.transform.parent == bin.transform);
    Assert.Equal (new Vector3 (3, 0, 1), cup.transform.position);
    Stroke (0, 2, 3, 0, 3, 0);
    Host.Run (0.6f);
    Assert.Equal ("t", bowl.tag);
    Assert.Equal (new Vector3 (0, 2, 0), bowl.transform.position);
  }

  [Fact]
  public void DisabledDragDoesNotFollow () {
    GameObject cup = Box ("Cup");
    cup.AddComponent<Drag> ().enabled = false;
    Host.Frame ();
    Host.Press (Screen (0, 0));
    Host.Frame ();
    Host.Move (Screen (2, 0));
    Host.Frame ();
    Assert.Equal (Vector3.zero, cup.transform.position);
  }

  [Fact]
  public void HoldingOneEndOntoItsPartnerJoinsTheLine () {
    Make ("Touch").AddComponent<TouchGame> ().inputEffect = Make ("Effect");
    GameObject picture = Hidden ("Picture"), a = Box ("Red A", -2), b = Box ("Red B", 2);
    foreach (GameObject end in new[] { a, b }) {
      LineConnect line = end.AddComponent<LineConnect> ();
      line.ID = 1;
      line.thing2Active = picture;
    }
    Host.Frame ();
    Stroke (-2, 0, 0, 0);
    Assert.False (picture.activeSelf);
    Stroke (-2, 0, 2, 0, 2, 0);
    Assert.True (picture.activeSelf);
    Assert.True (a == null && b == null);
  }

  [Fact]
  public void LineEndWithNoPartnerRemovesItselfOnTouch () {
    GameObject lone = Box ("Blue");
    lone.AddComponent<LineConnect> ().ID = 2;
    Host.Frame ();
    Tap (0, 0);
    Assert.True (lone == null);
  }

  [Fact]
  public void PointerEffectFollowsWhilePressed () {
    GameObject effect = Hidden ("Effect");
    Make ("Touch").AddComponent<TouchGame> ().inputEffect = effect;
    Host.Frame ();
    Host.Press (Screen (1, 2));
    Host.Frame ();
    Assert.True (effect.activeSelf);
    Assert.Equal (new Vector3 (1, 2, -10), TouchGame.curPosition);
    Assert.Equal (TouchGame.curPosition, effect.transform.position);
    Host.Release ();
    Host.Frame ();
    Assert.False (effect.activeSelf);
  }
}
