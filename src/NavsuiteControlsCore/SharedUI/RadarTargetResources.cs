/*
 * Builds two shared groups of radar target brushes and pens and hands them out by enum value. The
 * static constructor creates both groups once and records their start and finish in the singleton
 * registry. Each group picks a color map table and builds its BrushSet and PenSet from it. Callers
 * fetch a group with Instance, then a brush or pen with a RadarTargetColorEnum, which is cast to
 * an int index.
 */
using System;
using System.Drawing;
using Torrimex.Navsuite.SingletonManagement;
using Torrimex.Navsuite.UICanvas;

namespace Torrimex.Navsuite.SharedUI
{
  /// <summary>
  /// Summary description for RadarTargetResources.
  /// </summary>
  public class RadarTargetResources : IDisposable
  {
    #region " Member "

    /// <summary>
    /// Holds exactly two groups, filled by the static constructor before any caller can reach
    /// Instance.
    /// </summary>
    private static RadarTargetResources[] _Instance; //Don't need lock as it is intitalized at initialization time
    private bool _Disposed;

    private BrushSet _BrushSet;
    private PenSet _PenSet;
    #endregion

    #region " Construction "

    public static RadarTargetResources Instance(int group)
    {
      // Only 0 and 1 are valid groups; any other value throws IndexOutOfRangeException from the
      // array access.
      return _Instance[group];
    }

    /// <summary>
    /// Create the Singleton class statically so we ensure 1 instance
    /// </summary>
    static RadarTargetResources()
    {
      // The registry is marked as started before either group is built and finished only after
      // both exist.
      SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.STARTED_INSTANTIATION);
      _Instance = new RadarTargetResources[2];
      _Instance[0] = new RadarTargetResources(0);
      _Instance[1] = new RadarTargetResources(1);
      SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.FINISHED_INSTANTIATION);
    }

    private RadarTargetResources(int group)
    {

      // Both tables have 20 entries, one per RadarTargetColorEnum member, and differ only at
      // positions 17 to 19.
      int[] colorMaps0 = { 0,1,2,3,4,5,7,8,10,11,12,13,14,15,17,18,26,145,146,146 };
      int[] colorMaps1 = { 0,1,2,3,4,5,7,8,10,11,12,13,14,15,17,18,26,20,16,14 };
      int[] colorMaps;
      // Any group other than 0 uses the second table.
      if (group==0)
        colorMaps = colorMaps0;
      else
        colorMaps = colorMaps1;

      _BrushSet = new BrushSet(colorMaps);
      _BrushSet.CreateBrushes();

      if (group == 0)
        colorMaps = colorMaps0;
      else
        colorMaps = colorMaps1;

      _PenSet = new PenSet(colorMaps);
      _PenSet.CreatePens();

      // The widths are set after CreatePens has built the pens; CPA gets a 2.0 width and the
      // listed target pens get 1.0.
      _PenSet[(int)RadarTargetColorEnum.AcquiredTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.TracedTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.DangerTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.FailedTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.LostTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.OffScreenTarget].Width = 1.0f;
      _PenSet[(int)RadarTargetColorEnum.CPA].Width = 2.0f;
    }

    #endregion

    #region " Properties "

    /// <summary>
    /// Get a shared brush
    /// </summary>
    public Brush GetSharedBrush(RadarTargetColorEnum e)
    {
      return _BrushSet[(int)e];
    }

    /// <summary>
    /// Get a shared pen
    /// </summary>
    public Pen GetSharedPen(RadarTargetColorEnum e)
    {
      return _PenSet[(int)e];
    }

    /// <summary>
    /// Set the palette
    /// </summary>
    public void SetPalette()
    {
      // Rebuilds both sets from the color maps given at construction.
      _PenSet.CreatePens(); 
      _BrushSet.CreateBrushes();
    }

    #endregion

    #region " Methods "

    /// <summary>
    /// Dispose of all the resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// With appCall true, the brush and pen sets are disposed and released. With false, the object
    /// is only marked as disposed. The _Disposed flag makes repeated calls do nothing.
    /// </summary>
    private void Dispose(bool appCall)
    {
      if (!_Disposed)
      {
        SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.DISPOSED);

        if (appCall)
        {
          _BrushSet.Dispose();
          _PenSet.Dispose();

          _BrushSet = null;
          _PenSet = null;
        }
        _Disposed = true;
      }
    }

    #endregion
  }

  [System.Reflection.Obfuscation(Feature = "renaming")]
  public enum RadarTargetColorEnum
  {
    /// <summary>
    /// Each member's integer value, from 0 to 19, is the index used by GetSharedBrush and
    /// GetSharedPen, so the order must stay aligned with the color map tables.
    /// </summary>
    AcquiredTarget,
    TracedTarget,
    DangerTarget,
    FailedTarget,
    LostTarget,
    OffScreenTarget,
    History,
    Selected,
    AcquiredTargetTransparent,
    TracedTargetTransparent,
    DangerTargetTransparent,
    FailedTargetTransparent,
    LostTargetTransparent,
    OffScreenTargetTransparent,
    HistoryTransparent,
    SelectedTransparent,
    CPA,
    Text,
    WhiteTransparent,
    BlackTransparent,
  }
}
