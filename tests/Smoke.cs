using Xunit;
namespace EltaVik.SigmaDrawerStyle.Tests;
public class Smoke
{
    [Fact]
    public void Opens()
    {
        using var f = new FrmGradientColor { EffectColors = GradientColorManager.DefaultColorTemplate.CloneColors() };
        f.Show();
        Application.DoEvents();
        Assert.True(f.Visible);
    }
}
