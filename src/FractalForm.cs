using System;
using System.Drawing;
using System.Windows.Forms;

namespace FractalExplorer
{
    /// <summary>
    /// The window of one fractal: a 600x600 picture of the part of the complex plane set by
    /// setXminXmaxYminYmax, painted by the subclass's makeImage once the window is first shown.
    /// </summary>
    public abstract class FractalForm : Form
    {
        #region Private member variables ==================================
        private Bitmap bitmap = new Bitmap(600, 600);
        private PictureBox picture = new PictureBox();
        private double xmin, xmax, ymin, ymax;
        private bool drawing = false, closed = false;
        #endregion
        #region Constructor ===============================================
        public FractalForm()
        {
            Text = GetType().Name;
            ClientSize = new Size(600, 600);
            picture.Size = bitmap.Size;
            picture.Image = bitmap;
            Controls.Add(picture);
            Menu = new MainMenu(new MenuItem[] { new MenuItem("About", menuAbout_Click) });
        }
        #endregion
        #region Public methods ============================================
        public abstract void makeImage();

        public void setXminXmaxYminYmax(double xmin, double xmax, double ymin, double ymax)
        {
            this.xmin = xmin;
            this.xmax = xmax;
            this.ymin = ymin;
            this.ymax = ymax;
        }

        /// <summary>
        /// Column 0 is xmin and column 599 is xmax.
        /// </summary>
        public double getX(int x)
        {
            return xmin + x * (xmax - xmin) / 599;
        }

        /// <summary>
        /// Row 0 is ymax (top) and row 599 is ymin (bottom).
        /// </summary>
        public double getY(int y)
        {
            return ymax - y * (ymax - ymin) / 599;
        }

        public void setPixel(int x, int y, Color c)
        {
            bitmap.SetPixel(x, y, c);
        }

        /// <summary>
        /// Paints the pixel nearest to z, and nothing when z lies outside the window.
        /// </summary>
        public void setPixel(Complex z, Color c)
        {
            int x = (int) Math.Round((z.Re - xmin) * 599 / (xmax - xmin));
            int y = (int) Math.Round((ymax - z.Im) * 599 / (ymax - ymin));
            if (x >= 0 && x <= 599 && y >= 0 && y <= 599)
                setPixel(x, y, c);
        }

        /// <summary>
        /// Shows what has been painted so far and handles the pending events; false once the
        /// window is closed.
        /// </summary>
        public bool resetScreen()
        {
            picture.Refresh();
            Application.DoEvents();
            return !closed;
        }

        /// <summary>
        /// Draws the real and the imaginary axis where they fall inside the window.
        /// </summary>
        public void setAxis()
        {
            for (int k = 0; k <= 599; k++)
            {
                setPixel(new Complex(getX(k), 0), Color.White);
                setPixel(new Complex(0, getY(k)), Color.White);
            }
        }

        /// <summary>
        /// A colour wheel of period 6*255 = 1530: red, yellow, green, cyan, blue, magenta, with
        /// one channel moving by 1 from k to k+1.
        /// </summary>
        public Color getColor(int k)
        {
            int t = k % 255;
            switch ((k / 255) % 6)
            {
                case 0: return Color.FromArgb(255, t, 0);
                case 1: return Color.FromArgb(255 - t, 255, 0);
                case 2: return Color.FromArgb(0, 255, t);
                case 3: return Color.FromArgb(0, 255 - t, 255);
                case 4: return Color.FromArgb(t, 0, 255);
                default: return Color.FromArgb(255, 0, 255 - t);
            }
        }
        #endregion
        #region Events ====================================================
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            drawing = true;
            makeImage();
            drawing = false;
            if (closed)
                Close();
        }

        /// <summary>
        /// A window closed inside resetScreen's DoEvents would leave Application.Run waiting under
        /// Mono, so while drawing the close only stops makeImage, and the window closes after it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            closed = true;
            e.Cancel = drawing;
            base.OnFormClosing(e);
        }

        private void menuAbout_Click(Object sender, EventArgs eArgs)
        {
            new AboutForm().ShowDialog(this);
        }
        #endregion
    }
}
