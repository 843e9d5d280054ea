// Stand-in for the outside WindowsShellMenu component (see README.md): icon names only, no
// pictures; an entry saves the name.


namespace WindowsShellMenu
{
   /// <summary>
   /// The icon shown beside a shell menu entry.
   /// </summary>
   public enum ShellMenuItemIcon
   {
      Default,
      Arrow3DBlue,
      CubeRainbow,
      CubeBlueDecorated,
      CubeBlueBorder,
      AppleBlue,
      Archive,
      TickStandardBlack,
      Tick3DGreen,
      TickRoundGreen
   }
}
