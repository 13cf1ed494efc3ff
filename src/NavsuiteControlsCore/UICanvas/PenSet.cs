using System;
using System.Drawing;

namespace Torrimex.Navsuite.UICanvas
{
  /// <summary>
  /// One pen per colour map entry, coloured from the palette
  /// </summary>
  public class PenSet : IDisposable
  {
    private readonly int[] _ColorMaps;
    private readonly Pen[] _Pens;

    public PenSet(int[] colorMaps)
    {
      _ColorMaps = colorMaps;
      _Pens = new Pen[colorMaps.Length];
    }

    public Pen this[int index]
    {
      get { return _Pens[index]; }
    }

    /// <summary>
    /// Make the pens the first time, then recolour the same pens from the palette
    /// </summary>
    public void CreatePens()
    {
      // Each map entry must be 0 to 255, or the palette lookup throws.
      for (int i = 0; i < _ColorMaps.Length; i++)
      {
        if (_Pens[i] == null)
          _Pens[i] = new Pen(Palette.Colors[_ColorMaps[i]]);
        else
          _Pens[i].Color = Palette.Colors[_ColorMaps[i]];
      }
    }

    public void Dispose()
    {
      foreach (Pen pen in _Pens)
        pen.Dispose();
    }
  }
}
