using System.Drawing;

namespace DaltaBex
{
  /// <summary>
  /// The first size, place and font of a control of a window, kept to scale it when the window
  /// is resized.
  /// </summary>
  public class _control
  {
    public string name = "";
    public string type = "";
    public Point pos;
    public Size size;
    public Font font;
  }
}
