/*
 * Colors [-1.5,1.5]² by how many steps a damped Newton iteration for z³ − 1 takes to come within a
 * tight tolerance of a cube root of unity. Each pixel gets up to 1000 steps. The method ends
 * without drawing axes or markers.
 */
using System;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton3GEN : FractalForm
    {
        private Complex i = Complex.setReIm(0,1);
       
		private Complex eps0 = Complex.setRoTheta(1.0,                               0.0);
        private Complex eps1 = Complex.setRoTheta(1.0, 2.0*System.Math.PI/3.0);
        private Complex eps2 = Complex.setRoTheta(1.0, 4.0*System.Math.PI/3.0);

        #region Metode diferite ale clasei
        private Complex f(Complex z)
        {
           Complex Fcc = 2.1;
           
		   // The sum of 1/(z − εk) is p′/p for p = z³ − 1. The returned step is therefore
		   // (1/2.1)·p/p′, a Newton step shortened to about 0.48 of its length.
		   Complex u1 = Fcc/(z - eps0);
		   Complex u2 = Fcc/(z - eps1);
		   Complex u3 = Fcc/(z - eps2);
		   
		   return z - 1.0/(u1 + u2 + u3);
        }
        #endregion

        // Suprascriem metoda makeImage():
        public override void makeImage()
        {
          setXminXmaxYminYmax(-1.5,1.5,-1.5,1.5);

          Complex U;
          int x,y,k;
          int badNumber = 1000;

          for (x = 0; x<=599; x++)
          {
            for (y = 0; y<=599; y++)
            {
              U = new Complex(getX(x),getY(y));

              for (k = 0; k<badNumber; k++)
              {
                if ((U - eps0).Ro2 < 0.0001) break;
                if ((U - eps1).Ro2 < 0.0001) break;
                if ((U - eps2).Ro2 < 0.0001) break;
                U = f(U);
              }

              // Color values run from 775 when the start point is already near a root up to 4775
              // when all 1000 steps fail.
              setPixel(x,y,getColor(775+4*k));
            }

            if (resetScreen() == false) return;
          }
        }
    }
}
