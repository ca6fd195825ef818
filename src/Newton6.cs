/*
 * Draws the same kind of Newton-type fractal on a 600 by 600 grid, but the five fixed points use
 * varied setRoTheta first arguments and the step f uses a weight a of magnitude 10. The pixel
 * colour encodes both the number of steps taken and which fixed point stopped the loop, so the
 * basins of different points fall into separate colour ranges.
 */
using System;

namespace FractalExplorer
{
    public class Newton6 : FractalForm
    {
        #region Private member variables ==================================
        private Complex i = Complex.setReIm(0, 1);
        private Complex omega0 = Complex.setRoTheta(1, 0);
        private Complex omega1 = Complex.setRoTheta(2, 2 * Math.PI / 5);
        private Complex omega2 = Complex.setRoTheta(1, 2 * 2 * Math.PI / 5);
        private Complex omega3 = Complex.setRoTheta(2, 3 * 2 * Math.PI / 5);
        private Complex omega4 = Complex.setRoTheta(1, 2 * Math.PI / 5);
        #endregion
        #region Private helper method =====================================
        private Complex f(Complex z)
        {
            // The angle 0 * 2π/3 is zero, so a is setRoTheta(10, 0). Every term shares this a, so
            // the step equals z minus 1/a times the reciprocal of the plain sum of 1/(z − omegaK).
            Complex a = Complex.setRoTheta(10, 0 * 2 * Math.PI / 3);
            Complex fv0 = a / (z - omega0);
            Complex fv1 = a / (z - omega1);
            Complex fv2 = a / (z - omega2);
            Complex fv3 = a / (z - omega3);
            Complex fv4 = a / (z - omega4);

            return z - (1 / (fv0 + fv1 + fv2 + fv3 + fv4));
        }
        #endregion
        #region Public methods ============================================
        public override void makeImage()
        {
            setXminXmaxYminYmax(-1.5, 1.5, -1.5, 1.5);
            Complex z;
            int n, k;
            int iterMax = 300;
            for (int screenX = 0; screenX <= 599; ++screenX)
            {
                for (int screenY = 0; screenY <= 599; ++screenY)
                {
                    z = new Complex(getX(screenX), getY(screenY));
                    
                       // k records which fixed point ended the loop, from 100 for omega0 to 500
                       // for omega4, and it stays 0 when 300 steps pass with no hit.
                       k = 0;
                       for (n = 0; n < iterMax; ++n)
                    {
                        Complex dif = z - omega0;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 100;
                            break;
                        }
                        dif = z - omega1;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 200;
                            break;
                        }
                        dif = z - omega2;
                        if (dif.Ro2 < 0.01)
                        {
                            k =300;
                            break;
                        }
                        dif = z - omega3;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 400;
                            break;
                        }
                        dif = z - omega4;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 500;
                            break;
                        }


                        z = f(z);
                    }
                    // For example, a point that reaches omega2 after 7 steps gives 10*7 + 300 =
                    // 370, while a point that never hits gives 10*300 + 0 = 3000.
                    setPixel(screenX, screenY, getColor(10 * n + k));
                }
                if (!resetScreen())
                    return;
            }
        }
        #endregion
    }
}
