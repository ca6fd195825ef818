/*
 * Draws a Newton-type fractal on a 600 by 600 pixel grid. Each pixel's start point is stepped by f
 * until it passes the 0.01 Ro2 test against one of five fixed points, omega0 to omega4, and the
 * pixel is coloured by the number of steps taken. The fixed points are built by setRoTheta with
 * first argument 1 and angles k times 2π/5.
 */
using System;

namespace FractalExplorer
{
    public class Newton5 : FractalForm
    {
        #region Private member variables ==================================
        private Complex i = Complex.setReIm(0, 1);
        private Complex omega0 = Complex.setRoTheta(1, 0);
        private Complex omega1 = Complex.setRoTheta(1, 2 * Math.PI / 5);
        private Complex omega2 = Complex.setRoTheta(1, 2 * 2 * Math.PI / 5);
        private Complex omega3 = Complex.setRoTheta(1, 3 * 2 * Math.PI / 5);
        private Complex omega4 = Complex.setRoTheta(1, 4 * 2 * Math.PI / 5);
        #endregion
        #region Private helper method =====================================
        /// <summary>
        /// Returns z minus the reciprocal of the sum of a/(z − omegaK). That sum is the logarithmic
        /// derivative of the product of (z − omegaK) raised to a, so the result is a Newton step
        /// for that product.
        /// </summary>
        private Complex f(Complex z)
        {
            Complex a = Complex.setRoTheta(2, Math.PI / 3);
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
            int n;
            int iterMax = 300;
            for (int screenX = 0; screenX <= 599; ++screenX)
            {
                for (int screenY = 0; screenY <= 599; ++screenY)
                {
                    z = new Complex(getX(screenX), getY(screenY));
                    // Every point is tested before f runs, so n ends as the number of f calls
                    // made. It is 0 when the start is already near a point and 300 when no point
                    // is reached.
                    for (n = 0; n < iterMax; ++n)
                    {
                        Complex dif = z - omega0;
                        if (dif.Ro2 < 0.01)
                            break;
                        dif = z - omega1;
                        if (dif.Ro2 < 0.01)
                            break;
                        dif = z - omega2;
                        if (dif.Ro2 < 0.01)
                            break;
                        dif = z - omega3;
                        if (dif.Ro2 < 0.01)
                            break;
                        dif = z - omega4;
                        if (dif.Ro2 < 0.01)
                            break;

                        z = f(z);
                    }
                    setPixel(screenX, screenY, getColor(n));
                }
                // The check runs once per finished column; a false result ends makeImage and
                // leaves the later columns undrawn.
                if (!resetScreen())
                    return;
            }
        }
        #endregion
    }
}
