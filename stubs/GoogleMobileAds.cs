// Stand-in for the types of the ads plug-in that its interfaces name; nothing calls a member of
// them, and the ads service itself is not rebuilt.
using System;

namespace GoogleMobileAds.Api {
  public class AdRequest { }
  public class AdSize { }
  public class AdFailedToLoadEventArgs : EventArgs { }
  public class CustomNativeEventArgs : EventArgs { }
}
