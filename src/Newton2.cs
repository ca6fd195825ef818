/*
 * Colors a 600 by 600 pixel grid over [-1.5,1.5]² by running Newton's method for z² − 1 from each
 * point. A pixel is red or blue depending on whether the orbit reaches the root 1 or −1, and black
 * otherwise. After each column, a false result from resetScreen ends drawing early; otherwise axes
 * are drawn at the end.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton2 : FractalForm
    {
        private Complex i = Complex.setReIm(0,1);
        private Complex zStar1 = 1.0;
        private Complex zStar2 = -1.0;

        #region Metode diferite ale clasei
        private Complex f(Complex z)
        {
            // Simplified Newton step z − (z² − 1)/(2z); for example f(2) = 0.5·(2 + 0.5) = 1.25,
            // which moves toward 1.
            return 0.5*(z + 1.0/z);
        }
        #endregion

        // Suprascriem metoda makeImage():
        public override void makeImage()
        {
          setXminXmaxYminYmax(-1.5,1.5,-1.5,1.5);

          Complex U;
          Color clr;
          int x,y,k;
          int badNumber = 300;

          for (x = 0; x<=599; x++)
          {
            for (y = 0; y<=599; y++)
            {
              U = new Complex(getX(x),getY(y));
              clr = Color.Black;

              // Breaks at the first step where Ro2 of the offset from a root is below 0.01; after
              // 300 steps without that, the pixel stays black.
              for (k = 0; k<badNumber; k++)
              {
                if ((U - zStar1).Ro2 < 0.01) 
                {
                    clr = Color.Red;
                    break;
                }

                if ((U - zStar2).Ro2 < 0.01) 
                {
                    clr = Color.Blue;
                    break;
                }

                U = f(U);
              }

              setPixel(x,y,clr);
            }

            if (resetScreen() == false) return;
          }
		  
		  setAxis();
          resetScreen();
        }
    }
}
