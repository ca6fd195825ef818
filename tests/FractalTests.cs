using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FractalExplorer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each fractal paints its picture; the pixels checked lie where the step count is known. On the
/// 600x600 window [-1.5, 1.5]^2, column 499 is Re = 1.0008, column 599 is Re = 1.5, row 299 is
/// Im = 0.0025 and row 300 is Im = -0.0025.
/// </summary>
public class FractalTests
{
    internal static Bitmap picture(FractalForm form)
    {
        return (Bitmap) form.Controls.OfType<PictureBox>().Single().Image;
    }

    private static Bitmap draw(FractalForm form)
    {
        form.makeImage();
        return picture(form);
    }

    private static void assertColor(Color expected, Bitmap bitmap, int x, int y)
    {
        Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
    }

    [Fact]
    public void Newton2ColoursBasinsAndDrawsAxes()
    {
        Bitmap b = draw(new Newton2());
        assertColor(Color.Red, b, 499, 200);   // 1 + 0.5i goes to 1
        assertColor(Color.Blue, b, 100, 200);  // -1 + 0.5i goes to -1
        assertColor(Color.White, b, 300, 50);  // imaginary axis
        assertColor(Color.White, b, 50, 300);  // real axis
    }

    [Fact]
    public void Newton2ETAColoursByStepCount()
    {
        Newton2ETA form = new Newton2ETA();
        Bitmap b = draw(form);
        // On [-10.5, 10.5]^2: column 328 is Re = 0.999, at the root; 10.5 takes 4 steps
        // (5.30, 2.74, 1.55, 1.099) to come within 0.1 of 1.
        assertColor(form.getColor(0), b, 328, 299);
        assertColor(form.getColor(200), b, 599, 299);
    }

    [Fact]
    public void Newton3ColoursBasinsAndMarksRoots()
    {
        Bitmap b = draw(new Newton3());
        assertColor(Color.White, b, 499, 300);     // eps0 = 1
        assertColor(Color.DarkBlue, b, 500, 300);
        assertColor(Color.Black, b, 200, 127);     // eps1 = -0.5 + 0.866i
        assertColor(Color.Yellow, b, 201, 127);
        assertColor(Color.White, b, 200, 472);     // eps2 = -0.5 - 0.866i
        assertColor(Color.Fuchsia, b, 201, 472);
    }

    [Fact]
    public void Newton3ETAColoursByStepCount()
    {
        Newton3ETA form = new Newton3ETA();
        Bitmap b = draw(form);
        // 1.5 takes 2 steps (1.148, 1.018) to come within 0.1 of 1.
        assertColor(form.getColor(0), b, 499, 299);
        assertColor(form.getColor(6), b, 599, 299);
    }

    [Fact]
    public void Newton3TETAOffsetsEachRoot()
    {
        Newton3TETA form = new Newton3TETA();
        Bitmap b = draw(form);
        assertColor(form.getColor(120), b, 599, 299);  // 2 steps to eps0
        assertColor(form.getColor(200), b, 200, 127);  // at eps1
    }

    [Fact]
    public void Newton3GENColoursByShortenedSteps()
    {
        Newton3GEN form = new Newton3GEN();
        Bitmap b = draw(form);
        // The step shortened by 1/2.1 takes 8 steps from 1.5 to come within 0.01 of 1.
        assertColor(form.getColor(775), b, 499, 299);
        assertColor(form.getColor(775 + 4 * 8), b, 599, 299);
    }

    [Fact]
    public void Newton5ColoursByStepCount()
    {
        Newton5 form = new Newton5();
        Bitmap b = draw(form);
        assertColor(form.getColor(0), b, 361, 110);  // at omega1 = 0.309 + 0.951i
        // Next to 0 the step throws z far out, and from there it shrinks by about 0.95 a step:
        // no root within 300 steps.
        assertColor(form.getColor(300), b, 300, 300);
    }

    [Fact]
    public void Newton6OffsetsEachPole()
    {
        Newton6 form = new Newton6();
        Bitmap b = draw(form);
        assertColor(form.getColor(100), b, 499, 300);  // omega0 = 1
        assertColor(form.getColor(300), b, 138, 182);  // omega2 = -0.809 + 0.588i
        assertColor(form.getColor(500), b, 361, 110);  // omega4 = 0.309 + 0.951i
    }

    [Fact]
    public void NewtonkColoursByPoleReached()
    {
        Newtonk form = new Newtonk();
        Bitmap b = draw(form);
        // On [-3, 3]^2: a1 = 1.1 + 0.6i, a2 = -0.1 + 0.6i and a5 = 0.3 + 1.5i.
        assertColor(form.getColor(0), b, 410, 240);
        assertColor(form.getColor(100), b, 290, 240);
        assertColor(form.getColor(400), b, 329, 150);
    }
}
