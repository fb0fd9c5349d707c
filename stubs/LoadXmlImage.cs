// Stand-in for the cross-promotion loader, an ad service that is not rebuilt: it loads nothing, and
// the scene sets these fields as the ad server's answer would.
using UnityEngine;

public class LoadXmlImage : MonoBehaviour {
  public Sprite mySprite;
  public string GooglePlayId;
  public Sprite mySpriteEnd;
  public string GooglePlayIdEnd;
}
