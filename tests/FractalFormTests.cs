/*
 * xUnit checks of FractalForm's behaviour through the concrete Newton2 window. They cover the
 * corner mapping of getX and getY, clipping in setPixel for complex points, the colour wheel's
 * smoothness and period, the About dialog, and Program.Main's handling of fractal names. A test
 * that needs a running message loop first arms a timer with onceOpen, then makes a call that
 * blocks in a loop, and the timer's handler acts on the open form from inside that loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FractalExplorer;
using Xunit;

public class FractalFormTests
{
    [Fact]
    public void CornersMapToTheWindow()
    {
        Newton2 form = new Newton2();
        form.setXminXmaxYminYmax(-1, 2, -3, 4);
        Assert.Equal(-1, form.getX(0), 12);
        Assert.Equal(2, form.getX(599), 12);
        Assert.Equal(4, form.getY(0), 12);
        Assert.Equal(-3, form.getY(599), 12);
    }

    [Fact]
    public void ComplexPixelIsPaintedOnlyInsideTheWindow()
    {
        Newton2 form = new Newton2();
        form.setXminXmaxYminYmax(-1.5, 1.5, -1.5, 1.5);
        // On [-1.5, 1.5], x = round(2.5*599/3) = round(499.17) = 499 and y = round(1*599/3) =
        // round(199.67) = 200.
        form.setPixel(new Complex(1, 0.5), Color.Red);
        form.setPixel(new Complex(-1.5, 1.5), Color.Red);
        form.setPixel(new Complex(1.6, 0), Color.Red);
        form.setPixel(new Complex(0, -1.6), Color.Red);
        Bitmap b = FractalTests.picture(form);
        Assert.Equal(Color.Red.ToArgb(), b.GetPixel(499, 200).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), b.GetPixel(0, 0).ToArgb());
        // This relies on untouched pixels of the fresh bitmap having alpha 0, so only painted
        // pixels are counted.
        int painted = 0;
        for (int x = 0; x < 600; x++)
            for (int y = 0; y < 600; y++)
                if (b.GetPixel(x, y).A != 0) painted++;
        Assert.Equal(2, painted);
    }

    [Fact]
    public void PaletteIsSmoothDistinctAndPeriodic()
    {
        Newton2 form = new Newton2();
        HashSet<int> seen = new HashSet<int>();
        for (int k = 0; k < 1530; k++)
        {
            Color c = form.getColor(k), next = form.getColor(k + 1);
            Assert.True(seen.Add(c.ToArgb()), "repeated at " + k);
            Assert.Equal(1, Math.Abs(c.R - next.R) + Math.Abs(c.G - next.G) + Math.Abs(c.B - next.B));
            Assert.Equal(c, form.getColor(k + 1530));
        }
        // 15000 lies nine periods past 1230, which checks the period far beyond the first wheel.
        Assert.Equal(form.getColor(15000 - 9 * 1530), form.getColor(15000));
    }

    /// <summary>
    /// Runs act on the open form of type T from inside the message loop that the next call runs.
    /// </summary>
    private static void onceOpen<T>(Action<T> act) where T : Form
    {
        // A Windows Forms timer ticks through the message loop of its thread, so the handler runs
        // only once ShowDialog or Application.Run is pumping.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            // The timer is stopped first so that act runs once, even if act itself pumps messages.
            timer.Stop();
            T form = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (form != null)
                act(form);
        };
        timer.Start();
    }

    [Fact]
    public void AboutMenuOpensTheDialogAndOKClosesIt()
    {
        AboutForm about = null;
        bool modal = false;
        onceOpen<AboutForm>(f =>
        {
            about = f;
            modal = f.Modal;
            f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        });
        // ShowDialog blocks here until OK closes the dialog, and the timer fires inside its modal
        // loop.
        new Newton2().Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "About").PerformClick();
        Assert.True(modal);
        Assert.False(about.Visible);
    }

    [Fact]
    public void UnknownNameIsTurnedAway()
    {
        TextWriter stderr = Console.Error;
        try
        {
            foreach (string name in new[] { "Newton4", "AboutForm" })
            {
                StringWriter error = new StringWriter();
                Console.SetError(error);
                // AboutForm is a Form but not a fractal, so it is expected to be turned away like
                // an unknown name.
                Assert.Equal(1, Program.Main(new[] { name }));
                Assert.Contains(name, error.ToString());
                Assert.Contains("Newton2, Newton2ETA, Newton3, ", error.ToString());
            }
        }
        finally
        {
            Console.SetError(stderr);
        }
        Assert.Empty(Application.OpenForms.Cast<Form>());
    }

    [Fact]
    public void NamedFractalStartsAndClosingStopsItsDrawing()
    {
        FractalForm form = null;
        Bitmap b = null;
        onceOpen<FractalForm>(f =>
        {
            form = f;
            b = FractalTests.picture(f);
            f.Close();
        });
        // Main returns only after the timer closes the form in the middle of makeImage; the close
        // is cancelled while drawing and is carried out once OnShown regains control.
        Assert.Equal(0, Program.Main(new[] { "newton2" }));
        Assert.IsType<Newton2>(form);
        Assert.False(form.Visible);
        // The first column is painted, the last one and the axes are not.
        Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(0, 100).ToArgb());
        Assert.Equal(0, b.GetPixel(599, 100).A);
        Assert.NotEqual(Color.White.ToArgb(), b.GetPixel(0, 300).ToArgb());
    }
}
