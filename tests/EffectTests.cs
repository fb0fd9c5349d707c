/*
 * Checks the tap-driven and timed effects. Each test builds its scene with the SceneTest helpers,
 * runs a frame so the components start, then taps or lets Host.Run pass time, and asserts on
 * activity, rotation, position and colliders. Tap (0, 0) maps to screen point (400, 300), which
 * reaches the boxes placed at the origin.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest {
  [Fact]
  public void TapTurnsTheWaterOnAndATapWhileOnTurnsItOff () {
    GameObject tap = Box ("Tap");
    VoiNuoc voi = tap.AddComponent<VoiNuoc> ();
    voi.nuoc = Make ("Water");
    voi.nextThing = Hidden ("Cup");
    Host.Frame ();
    Tap (0, 0);
    Host.Run (1);
    Assert.True (voi.nuoc.activeSelf && voi.nextThing.activeSelf);
    Assert.Equal (10, tap.transform.rotation.eulerAngles.z, 3);
    Assert.False (tap.collider2D.enabled);
    // The first tap left the collider off, so it is switched back on by hand; otherwise the second
    // tap could not reach the tap.
    tap.collider2D.enabled = true;
    Tap (0, 0);
    Host.Run (1);
    Assert.False (voi.nuoc.activeSelf);
    Assert.Equal (-10, tap.transform.rotation.eulerAngles.z, 3);
  }

  [Fact]
  public void PourTiltsMovesTheWaterAndShowsTheNextThingAfterThreeSeconds () {
    GameObject jug = Box ("Jug");
    SwimVN swim = jug.AddComponent<SwimVN> ();
    swim.waterObject = Make ("Water", 0, 1);
    swim.endPos = Make ("Basin", 2, -1).transform;
    swim.nextThing = Hidden ("Soap");
    Host.Frame ();
    Tap (0, 0);
    // This checks both sides of three seconds: at 2.9 s the next thing is still hidden, and after
    // another 0.2 s (3.1 s in all) it shows.
    Host.Run (2.9f);
    Assert.False (swim.nextThing.activeSelf);
    Host.Run (0.2f);
    Assert.True (swim.nextThing.activeSelf);
    // At 3.1 s the water has not reached the basin at (2, -1, 0), but by 5.1 s it has.
    Assert.NotEqual (new Vector3 (2, -1, 0), swim.waterObject.transform.position);
    Host.Run (2);
    Assert.Equal (new Vector3 (2, -1, 0), swim.waterObject.transform.position);
    Assert.Equal (10, jug.transform.rotation.eulerAngles.z, 3);
    Assert.False (jug.collider2D.enabled);
  }

  [Fact]
  public void FifthTapFinishesAndNotBefore () {
    GameObject brush = Box ("Brush"), clean = Hidden ("Clean");
    TouchAndMove move = brush.AddComponent<TouchAndMove> ();
    move.thing2Control2 = Make ("Handle");
    move.thing2Control = Make ("Bubbles").AddComponent<ParticleSystem> ();
    move.thing2Control.startLifetime = 1;
    move.winEffect = Make ("Win", 9, 9);
    move.delThingOnDone = true;
    brush.AddComponent<ActiveOther> ().thing2Active = clean;
    Host.Frame ();
    // After four taps, one second apart, the particles and the collider must remain and Clean must
    // stay hidden.
    for (int i = 0; i < 4; i++) {
      Tap (0, 0);
      Host.Run (1);
    }
    Assert.True (move.thing2Control != null && brush.collider2D.enabled);
    Assert.False (clean.activeSelf);
    Tap (0, 0);
    Host.Run (1);
    // The fifth tap removes the particles and the brush, leaves exactly one Win clone and shows
    // Clean.
    Assert.True (move.thing2Control == null);
    Assert.Equal (1, Count ("Win(Clone)"));
    Assert.True (clean.activeSelf);
    Assert.True (brush == null);
  }

  [Fact]
  public void WinShowsOnceAfterTheColliderWasEnabledThenDisabled () {
    GameObject spot = Box ("Spot");
    spot.AddComponent<ShowClearnWhenDone> ().winEffect = Make ("Win", 9, 9);
    // The collider goes from off to on to off. The win must come only after it is switched off
    // again, not from starting disabled.
    spot.collider2D.enabled = false;
    Host.Frame ();
    spot.collider2D.enabled = true;
    Host.Frame ();
    Assert.Equal (0, Count ("Win(Clone)"));
    spot.collider2D.enabled = false;
    Host.Run (0.1f);
    Assert.Equal (1, Count ("Win(Clone)"));
  }

  [Fact]
  public void MoveEffectEndsAtItsSpotWhichBecomesTheDragHome () {
    // Boat starts at x = 1. The start offset (0, 2, 0) puts it at y = 2 on the first frame, and
    // the end offset (3, 0, 0) ends it at (4, 0, 0), which Drag and the hint also take.
    GameObject boat = Box ("Boat", 1), hint = Make ("Hint", 9, 9);
    Drag drag = boat.AddComponent<Drag> ();
    boat.AddComponent<ColliderHint> ().myHint = hint;
    MoveEffect move = boat.AddComponent<MoveEffect> ();
    move.startOffsetPos = new Vector3 (0, 2, 0);
    move.endOffsetPos = new Vector3 (3, 0, 0);
    move.time = 1;
    Host.Frame ();
    Assert.Equal (2, boat.transform.position.y, 1);
    Host.Run (1.1f);
    Assert.Equal (new Vector3 (4, 0, 0), boat.transform.position);
    Assert.Equal (new Vector3 (4, 0, 0), drag.getStartPos ());
    Assert.Equal (new Vector3 (4, 0, 0), hint.transform.position);
  }

  [Fact]
  public void RotateEffectTurnsOnTap () {
    GameObject sun = Box ("Sun");
    RotationEffect rotate = sun.AddComponent<RotationEffect> ();
    rotate.targetRotation = new Vector3 (0, 0, 90);
    rotate.time = 1;
    rotate.playOnStart = false;
    rotate.playOnClick = true;
    // With playOnStart off, half a second must leave the angle at zero.
    Host.Run (0.5f);
    Assert.Equal (0, sun.transform.rotation.eulerAngles.z);
    Tap (0, 0);
    Host.Run (1.1f);
    Assert.Equal (90, sun.transform.rotation.eulerAngles.z, 3);
  }

  [Fact]
  public void ScaleEffectScalesOnStart () {
    GameObject star = Make ("Star");
    ScaleEffect scale = star.AddComponent<ScaleEffect> ();
    scale.targetScale = new Vector3 (2, 2, 1);
    scale.time = 1;
    Host.Run (1.1f);
    Assert.Equal (new Vector3 (2, 2, 1), star.transform.localScale);
  }

  [Fact]
  public void ShakeEffectShakesOnTapAndSettles () {
    GameObject bell = Box ("Bell");
    ShakeEffect shake = bell.AddComponent<ShakeEffect> ();
    shake.amount = new Vector3 (0.5f, 0.5f, 0);
    shake.useOnStart = false;
    shake.useOnClick = true;
    Host.Frame ();
    // Right after the tap the bell is off the origin, and a second later it must be back at zero.
    Tap (0, 0);
    Assert.NotEqual (Vector3.zero, bell.transform.position);
    Host.Run (1);
    Assert.Equal (Vector3.zero, bell.transform.position);
  }
}
