/*
 * Paints the basins of Newton's method for z³ − 1 on [-1.5,1.5]². Each pixel is dark blue, yellow
 * or fuchsia depending on which cube root of unity its orbit nears first, and black after 300
 * steps without one. The loop checks resetScreen after every column and returns when it is false,
 * so only a full pass reaches the final marking of the three roots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class Newton3 : FractalForm
    {
        private Complex i = Complex.setReIm(0,1);
       
		/// <summary>
		/// The three roots of z³ = 1, on the unit circle at angles 0, 2π/3 and 4π/3.
		/// </summary>
		private Complex eps0 = Complex.setRoTheta(1.0,                               0.0);
        private Complex eps1 = Complex.setRoTheta(1.0, 2.0*System.Math.PI/3.0);
        private Complex eps2 = Complex.setRoTheta(1.0, 4.0*System.Math.PI/3.0);

        #region Metode diferite ale clasei
        private Complex f(Complex z)
        {
		  Complex z2 = z*z;
		  Complex z3 = z2*z;
           
		  // Equals z − (z³ − 1)/(3z²), so each root is a fixed point: f(1) = 3/3 = 1, while f(2) =
		  // 17/12 ≈ 1.42.
		  return (2.0*z3 + 1.0)/(3.0*z2);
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

              for (k = 0; k<badNumber; k++)
              {
                if ((U - eps0).Ro2 < 0.01) 
                {
                    clr = Color.DarkBlue;
                    break;
                }

                if ((U - eps1).Ro2 < 0.01) 
                {
                    clr = Color.Yellow;
                    break;
                }

				if ((U - eps2).Ro2 < 0.01) 
                {
                    clr = Color.Fuchsia;
                    break;
                }	
                
				U = f(U);
              }

              setPixel(x,y,clr);
            }

            if (resetScreen() == false) return;
          }
		  
		  // Marks each root with one pixel: white on the dark blue and fuchsia basins, and black
		  // on the yellow one.
		  setPixel(  eps0, Color.White);
		  setPixel(  eps1, Color.Black);
		  setPixel(  eps2, Color.White);
		  
		  resetScreen();
        }
    }
}
