/*
 * Checks that RadarTargetResources gives one shared instance per group, records its lifecycle in
 * SingletonRegistry, and maps colour enums to palette entries for its shared brushes and pens.
 * Instances and Palette.Colors are static, so the tests share state.
 */
using System.Drawing;
using Torrimex.Navsuite.SharedUI;
using Torrimex.Navsuite.SingletonManagement;
using Torrimex.Navsuite.UICanvas;
using Xunit;

namespace Torrimex.Navsuite.Tests
{
  /// <summary>
  /// The sets are process-wide: only the first test touches group 1, the others use group 0
  /// </summary>
  public class RadarTargetResourcesTests
  {
    [Fact]
    public void InstanceIsOneSetPerGroupAndDisposeIsRecorded()
    {
      RadarTargetResources set = RadarTargetResources.Instance(1);
      Assert.Same(set, RadarTargetResources.Instance(1));
      Assert.NotSame(set, RadarTargetResources.Instance(0));
      // The registry keeps one state per type, not per group, so this reads whatever state any
      // group last recorded.
      Assert.Equal(InstantiationState.FINISHED_INSTANTIATION, SingletonRegistry.GetInstantiationState(typeof(RadarTargetResources)));
      set.Dispose();
      Assert.Equal(InstantiationState.DISPOSED, SingletonRegistry.GetInstantiationState(typeof(RadarTargetResources)));
      // Calling Dispose a second time must not throw.
      set.Dispose();
    }

    [Fact]
    public void SharedBrushHasTheColourTheGroupMapNames()
    {
      RadarTargetResources set = RadarTargetResources.Instance(0);
      // Colours are compared with ToArgb because Color equality also checks whether a colour is
      // named.
      Assert.Equal(Palette.Colors[2].ToArgb(), ((SolidBrush)set.GetSharedBrush(RadarTargetColorEnum.DangerTarget)).Color.ToArgb());
      Assert.Equal(Palette.Colors[145].ToArgb(), ((SolidBrush)set.GetSharedBrush(RadarTargetColorEnum.Text)).Color.ToArgb());
    }

    [Fact]
    public void SharedPenWidthsAreOneForTargetsAndTwoForCpa()
    {
      RadarTargetResources set = RadarTargetResources.Instance(0);
      Assert.Equal(1.0f, set.GetSharedPen(RadarTargetColorEnum.DangerTarget).Width);
      Assert.Equal(2.0f, set.GetSharedPen(RadarTargetColorEnum.CPA).Width);
    }

    [Fact]
    public void SetPaletteRecoloursTheSamePensAndKeepsWidths()
    {
      RadarTargetResources set = RadarTargetResources.Instance(0);
      Pen cpa = set.GetSharedPen(RadarTargetColorEnum.CPA);
      // Changes the static palette entry and never restores it; CPA is expected to draw from index
      // 26.
      Palette.Colors[26] = Color.DarkRed;
      set.SetPalette();
      Assert.Same(cpa, set.GetSharedPen(RadarTargetColorEnum.CPA));
      Assert.Equal(Color.DarkRed.ToArgb(), cpa.Color.ToArgb());
      Assert.Equal(2.0f, cpa.Width);
    }
  }
}
