/*
 * Colors [-1.5,1.5]² by the number of Newton steps for z³ − 1 needed to come near any cube root of
 * unity, without telling the three roots apart. Each pixel tries up to 300 steps, and drawing
 * stops after a column if resetScreen returns false.
 */
using System;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton3ETA : FractalForm
    {
        private Complex i = Complex.setReIm(0,1);
       
		private Complex eps0 = Complex.setRoTheta(1.0,                               0.0);
        private Complex eps1 = Complex.setRoTheta(1.0, 2.0*System.Math.PI/3.0);
        private Complex eps2 = Complex.setRoTheta(1.0, 4.0*System.Math.PI/3.0);

        #region Metode diferite ale clasei
        private Complex f(Complex z)
        {
           Complex z2 = z*z;
		   Complex z3 = z2*z;
           
		   // Same step as z − (z³ − 1)/(3z²); for example f(2) = 17/12.
		   return (2.0*z3 + 1.0)/(3.0*z2);
        }
        #endregion

        // Suprascriem metoda makeImage():
        public override void makeImage()
        {
          setXminXmaxYminYmax(-1.5,1.5,-1.5,1.5);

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
                if ((U - eps0).Ro2 < 0.01) break;
                if ((U - eps1).Ro2 < 0.01) break;
                if ((U - eps2).Ro2 < 0.01) break;
                U = f(U);
              }

              // getColor receives 3k, from 0 for a start point already near a root up to 900 when
              // all 300 steps pass.
              setPixel(x,y,getColor(3*k));
            }

            if (resetScreen() == false) return;
          }
        }
    }
}
