using System;
using System.Drawing;

namespace Torrimex.Navsuite.UICanvas
{
  /// <summary>
  /// One solid brush per colour map entry, coloured from the palette
  /// </summary>
  public class BrushSet : IDisposable
  {
    private readonly int[] _ColorMaps;
    private readonly SolidBrush[] _Brushes;

    public BrushSet(int[] colorMaps)
    {
      // The caller's array is kept, not copied, so later edits to it change which palette entry
      // each brush takes.
      _ColorMaps = colorMaps;
      _Brushes = new SolidBrush[colorMaps.Length];
    }

    public SolidBrush this[int index]
    {
      get { return _Brushes[index]; }
    }

    /// <summary>
    /// Make the brushes the first time, then recolour the same brushes from the palette
    /// </summary>
    public void CreateBrushes()
    {
      for (int i = 0; i < _ColorMaps.Length; i++)
      {
        // Brushes are recoloured in place so callers that hold one see the new colour.
        if (_Brushes[i] == null)
          _Brushes[i] = new SolidBrush(Palette.Colors[_ColorMaps[i]]);
        else
          _Brushes[i].Color = Palette.Colors[_ColorMaps[i]];
      }
    }

    public void Dispose()
    {
      foreach (SolidBrush brush in _Brushes)
        brush.Dispose();
    }
  }
}
