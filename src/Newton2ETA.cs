/*
 * Runs the same Newton iteration for z² − 1 over the wider square [-10.5,10.5]². Each point is
 * shaded by how many steps it needs to get near either root, not by which root it reaches.
 */
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton2ETA : FractalForm
    {
        private Complex i = Complex.setReIm(0,1);
        private Complex zStar1 = 1.0;
        private Complex zStar2 = -1.0;

        #region Metode diferite ale clasei
        private Complex f(Complex z)
        {
            return 0.5*(z + 1.0/z);
        }
        #endregion

        // Suprascriem metoda makeImage():
        public override void makeImage()
        {
          setXminXmaxYminYmax(-10.5,10.5,-10.5,10.5);

          Complex U;
          int x,y,k;
          int badNumber = 300;

          for (x = 0; x<=599; x++)
          {
            for (y = 0; y<=599; y++)
            {
              U = new Complex(getX(x),getY(y));

              for (k = 0; k<badNumber; k++)
              {
                if ((U - zStar1).Ro2 < 0.01) break;
                if ((U - zStar2).Ro2 < 0.01) break;

                U = f(U);
              }

              // k is the step where a root was met, or 300 if none was; getColor receives 50k, so
              // 3 steps give 150 and no convergence gives 15000.
              setPixel(x, y, getColor(k*50));
            }

            if (resetScreen() == false) return;
          }
		  
		  setAxis();
          resetScreen();
        }
    }
}
