/*
 * Covers the menu and scene-flow components: layout choice, the quit dialog, the terms link,
 * progress saved under "Level", level-button locking, scene changes, the intro sound, sort order
 * and the store promo. Results are read from PlayerPrefs, from Application fields such as
 * openedURL and loadedLevelName, or by counting clones.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
  [Fact]
  public void LayoutChoiceShowsTheChosenPartAndDestroysTheOther () {
    // Port starts hidden and Land shown. PORTABLE must reverse this and destroy Land.
    GameObject port = Hidden ("Port"), land = Make ("Land");
    TermMaker maker = Make ("Maker").AddComponent<TermMaker> ();
    maker.mySceneType = TermMaker.SCENETYPE.PORTABLE;
    maker.PortPart = port;
    maker.LandPart = land;
    Host.Frame ();
    Assert.True (port.activeSelf);
    Assert.True (land == null);
  }

  [Fact]
  public void EscapeShowsOneQuitDialog () {
    TermMaker maker = Make ("Maker").AddComponent<TermMaker> ();
    maker.PortPart = Make ("Port");
    maker.LandPart = Make ("Land");
    maker.QuitDialog = Make ("Quit", 9, 9);
    // Escape is pressed on two frames, but the dialog may be instantiated only once.
    for (int i = 0; i < 2; i++) {
      Host.Key (KeyCode.Escape);
      Host.Frame ();
    }
    Assert.Equal (1, Count ("Quit(Clone)"));
  }

  [Fact]
  public void TermsTapOpensTheTermLink () {
    Box ("Terms").AddComponent<OpenURLOnTerm> ();
    Host.Frame ();
    Tap (0, 0);
    Assert.Equal (TermMaker.TermLink, Application.openedURL);
  }

  [Fact]
  public void UnlockTapRaisesTheSavedLevelAndNeverLowersIt () {
    // The level-1 unlock is at x = 2, which Tap (2, 0) reaches at screen (600, 300). Its lower
    // value must not overwrite the saved 3.
    Box ("Unlock 3").AddComponent<UpdateLevel> ().LevelToUnlock = 3;
    Box ("Unlock 1", 2).AddComponent<UpdateLevel> ().LevelToUnlock = 1;
    Host.Frame ();
    Tap (0, 0);
    Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
    Tap (2, 0);
    Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
  }

  [Fact]
  public void LevelButtonAboveProgressIsGreyedAndLockedAndOneAtProgressStays () {
    // Saved progress 2 locks level 3 only. Greying reaches the button and its direct child, but
    // not the grandchild.
    PlayerPrefs.SetInt ("Level", 2);
    GameObject locked = Box ("Level 3"), open = Box ("Level 2", 2);
    GameObject child = Make ("Star", parent: locked.transform), grandchild = Make ("Shine", parent: child.transform);
    foreach (GameObject g in new[] { locked, open, child, grandchild }) g.AddComponent<SpriteRenderer> ();
    locked.AddComponent<LoadLevelChoose> ().myLevel = 3;
    open.AddComponent<LoadLevelChoose> ().myLevel = 2;
    Host.Frame ();
    Assert.Equal (Color.gray, locked.GetComponent<SpriteRenderer> ().color);
    Assert.Equal (Color.gray, child.GetComponent<SpriteRenderer> ().color);
    Assert.NotEqual (Color.gray, grandchild.GetComponent<SpriteRenderer> ().color);
    Assert.False (locked.collider2D.enabled);
    Assert.NotEqual (Color.gray, open.GetComponent<SpriteRenderer> ().color);
    Assert.True (open.collider2D.enabled);
  }

  [Fact]
  public void SceneButtonTapClearsEffectsSavesAndLoadsThroughGameManager () {
    // Three things must be gone after the change: Sparkle by its "par" tag, Bubbles by its
    // ParticleSystem, and Extra through thing2Destroy.
    GameObject sparkle = Make ("Sparkle"), bubbles = Make ("Bubbles"), extra = Make ("Extra"), button = Box ("Play");
    sparkle.tag = "par";
    bubbles.AddComponent<ParticleSystem> ();
    button.AddComponent<SpriteRenderer> ();
    nextScene next = button.AddComponent<nextScene> ();
    next.nameLever = "Level2";
    next.autoPlay = false;
    next.useLoad = true;
    next.DelayTime = 0.5f;
    next.soundOnClick = new AudioClip ();
    next.thing2Destroy = new[] { extra };
    next.UpdateLevel = true;
    next.LevelToUnlock = 2;
    Host.Frame ();
    Tap (0, 0);
    Assert.Equal (next.soundOnClick, AudioSource.lastClipAtPoint);
    Assert.Equal (10, button.GetComponent<SpriteRenderer> ().sortingOrder);
    // At 0.7 s the button is rescaling and no level has loaded. By 1.7 s the cleanup, the saved
    // level 2 and the load of Level2 have all happened.
    Host.Run (0.7f);
    Assert.NotEqual (Vector3.one, button.transform.localScale);
    Assert.Null (Application.loadedLevelName);
    Host.Run (1);
    Assert.True (sparkle == null && bubbles == null && extra == null);
    Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
    Assert.Equal ("Level2", Application.loadedLevelName);
  }

  [Fact]
  public void AutoPlaySceneMovesOnByItself () {
    // Only the name and an empty destroy list are set, so the defaults alone must move the scene
    // on within 1.1 s.
    nextScene next = Make ("Auto").AddComponent<nextScene> ();
    next.nameLever = "Menu";
    next.thing2Destroy = new GameObject[0];
    Host.Run (1.1f);
    Assert.Equal ("Menu", Application.loadedLevelName);
  }

  [Fact]
  public void IntroSoundStartsAfterOneAndAHalfSeconds () {
    GameObject g = Make ("Intro");
    AudioSource sound = g.AddComponent<AudioSource> ();
    g.AddComponent<intro> ();
    Host.Run (1.4f);
    Assert.False (sound.isPlaying);
    Host.Run (0.2f);
    Assert.True (sound.isPlaying);
  }

  [Fact]
  public void SetLayerGivesTheRendererItsDrawOrder () {
    GameObject g = Make ("Cloud");
    SpriteRenderer sr = g.AddComponent<SpriteRenderer> ();
    setLayer layer = g.AddComponent<setLayer> ();
    layer.LayerSort = 5;
    layer.LayerName = "Front";
    Host.Frame ();
    Assert.Equal (5, sr.sortingOrder);
    Assert.Equal ("Front", sr.sortingLayerName);
  }

  /// <summary>
  /// Builds a LoadAdsApp object, later found by that name, with a sprite and the store id, plus a
  /// tappable Promo marked first. Reachability must be set before the call, because this single
  /// frame is the only one run before the promo is checked.
  /// </summary>
  private static GameObject Promo (string storeId) {
    GameObject ads = Make ("LoadAdsApp");
    ads.AddComponent<TestConnect> ();
    LoadXmlImage loader = ads.AddComponent<LoadXmlImage> ();
    loader.mySprite = new Sprite ();
    loader.GooglePlayId = storeId;
    GameObject promo = Box ("Promo");
    XmlImage image = promo.AddComponent<XmlImage> ();
    image.isFirst = true;
    image.myXmlImage = promo.AddComponent<SpriteRenderer> ();
    Host.Frame ();
    return promo;
  }

  [Fact]
  public void PromoShowsItsSpriteAndATapOpensItsStorePage () {
    Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    GameObject promo = Promo ("com.example.game");
    Assert.Equal (GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ().mySprite, promo.GetComponent<SpriteRenderer> ().sprite);
    Tap (0, 0);
    // The tap opens the market URL built from the id and removes the promo.
    Assert.Equal ("market://details?id=com.example.game", Application.openedURL);
    Assert.True (promo == null);
  }

  /// <summary>
  /// Offline keeps the reachability Host.Reset left. Either no connection or no store id must leave
  /// the promo inactive.
  /// </summary>
  [Theory]
  [InlineData (false, "com.example.game")]
  [InlineData (true, "")]
  public void PromoIsHiddenOfflineOrWithoutAStoreId (bool online, string storeId) {
    if (online) Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
    Assert.False (Promo (storeId).activeSelf);
  }

  [Fact]
  public void CloseMessageRemovesThePromo () {
    Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    GameObject promo = Promo ("com.example.game");
    // The message is sent by name, and the removal is checked after the next frame.
    promo.SendMessage ("DestroyXmlImage");
    Host.Frame ();
    Assert.True (promo == null);
  }
}
