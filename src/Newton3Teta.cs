/*
 * Shades each point of [-1.5,1.5]² by which cube root of unity Newton's method for z³ − 1 reaches
 * and by how fast it gets there. It does this by adding a per-root offset to the step count. At
 * most 100 steps are tried per pixel, and drawing stops after a column if resetScreen returns
 * false.
 */
using System;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton3TETA : FractalForm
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
           
		   return (2.0*z3 + 1.0)/(3.0*z2);
        }
        #endregion

        // Suprascriem metoda makeImage():
        public override void makeImage()
        {
          setXminXmaxYminYmax(-1.5,1.5,-1.5,1.5);

          Complex U;
          int x,y,k;
          int d;
          int badNumber = 100;

          for (x = 0; x<=599; x++)
          {
            for (y = 0; y<=599; y++)
            {
              U = new Complex(getX(x),getY(y));
              // d stays 0 unless a root is hit; it then becomes 100, 200 or 300 for eps0, eps1 or
              // eps2.
              d = 0;

              for (k = 0; k<badNumber; k++)
              {
                if ((U - eps0).Ro2 < 0.01)
                {
                    d = 100; 
                    break;
                }
                
                if ((U - eps1).Ro2 < 0.01)
                {
                    d = 200; 
                    break;
                }
                
				if ((U - eps2).Ro2 < 0.01)
                {
                    d = 300; 
                    break;
                }
                
				U = f(U);
              }
             
              // k is the step of the hit, or 100 if there was none. For example, 5 steps to eps1
              // give 10·5 + 200 = 250, and a point that never converges gives 1000.
              setPixel(x,y,getColor(10*k+d));
            }

            if (resetScreen() == false) return;
          }
        }
    }
}
