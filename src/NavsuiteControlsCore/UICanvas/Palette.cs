using System.Drawing;

namespace Torrimex.Navsuite.UICanvas
{
  /// <summary>
  /// The current palette by index; change entries, then call SetPalette() on the users
  /// </summary>
  public static class Palette
  {
    /// <summary>
    /// Readonly fixes only the array, not its entries; unset entries stay as default Color, ARGB 0.
    /// </summary>
    public static readonly Color[] Colors = new Color[256];

    static Palette()
    {
      // 0-5 targets, 6 white, 7 history, 8 selected; 10-18 the same half transparent
      Color[] bases = { Color.Lime, Color.Cyan, Color.Red, Color.Orange, Color.Black, Color.Magenta, Color.White, Color.Gray, Color.Yellow };
      for (int i = 0; i < bases.Length; i++)
      {
        Colors[i] = bases[i];
        // Alpha 128 of 255 gives half transparency, e.g. Colors[12] is Red at alpha 128.
        Colors[i + 10] = Color.FromArgb(128, bases[i]);
      }
      Colors[20] = Color.White;
      Colors[26] = Color.Blue;
      Colors[145] = Color.Black;
      Colors[146] = Color.FromArgb(128, Color.Gray);
    }
  }
}
