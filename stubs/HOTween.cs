// Stand-in for the HOTween tween library: TouchGame.cs names its namespace and calls nothing in it.
namespace Holoville.HOTween {
  public static class HOTween { }
}
