/*
 * Draws a Newton-type fractal for five off-centre points, a1 to a5, each with its own complex
 * weight, k1 to k5, over the square from −3 to 3 given to setXminXmaxYminYmax. Each of the 600 by
 * 600 pixels is stepped by f until it passes the Ro2 test against one of the points. Only the
 * index of that point decides the colour; the step count is not used.
 */
namespace FractalExplorer
{
    public class Newtonk : FractalForm
    {
        #region Private member variables ==================================
        private Complex i = Complex.setReIm(0, 1);
        private Complex a1 = new Complex(1.1, 0.6);
        private Complex a2 = new Complex(-0.1, 0.6);
        private Complex a3 = new Complex(0.1, -1.6);
        private Complex a4 = new Complex(-1.1, -0.6);
        private Complex a5 = new Complex(0.3, 1.5);
        private Complex k1 = Complex.setRoTheta(1.2, 0.1);
        private Complex k2 = Complex.setRoTheta(1.3, 0.2);
        private Complex k3 = Complex.setRoTheta(1, 0.1);
        private Complex k4 = Complex.setRoTheta(2.1, 0.05);
        private Complex k5 = Complex.setRoTheta(2.3, 0.1);
        #endregion
        #region Private helper method =====================================
        /// <summary>
        /// This is a Newton step for the product of (z − aN) raised to kN. The sum of kN/(z − aN)
        /// is that product's logarithmic derivative, and the step is z minus its reciprocal.
        /// </summary>
        private Complex f(Complex z)
        {
            Complex fv1 = k1 / (z - a1);
            Complex fv2 = k2 / (z - a2);
            Complex fv3 = k3 / (z - a3);
            Complex fv4 = k4 / (z - a4);
            Complex fv5 = k5 / (z - a5);
            return z - (1 / (fv1 + fv2 + fv3 + fv4 + fv5));
        }
        #endregion
        #region Public methods ============================================
        public override void makeImage()
        {
            setXminXmaxYminYmax(-3, 3, -3, 3);
            Complex z;
            int n, k;
            int iterMax = 300;
            for (int screenX = 0; screenX <= 599; ++screenX)
            {
                for (int screenY = 0; screenY <= 599; ++screenY)
                {
                    z = new Complex(getX(screenX), getY(screenY));
                    // k is reset for each pixel. Reaching a1 also sets it to 0, so a1's basin and
                    // the points that hit nothing within 300 steps both get getColor(0).
                    k = 0;
                    for (n = 0; n < iterMax; ++n)
                    {
                        Complex dif = z - a1;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 0;
                            break;
                        }
                        dif = z - a2;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 100;
                            break;
                        }
                        dif = z - a3;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 200;
                            break;
                        }
                        dif = z - a4;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 300;
                            break;
                        }
                        dif = z - a5;
                        if (dif.Ro2 < 0.01)
                        {
                            k = 400;
                            break;
                        }
                        // f runs only after z has passed all five Ro2 checks in the order a1 to
                        // a5; the first point that passes wins.
                        z = f(z);
                    }
                    setPixel(screenX, screenY, getColor(k));
                }
                // The check runs once per finished column; a false result ends makeImage, leaving
                // the later columns undrawn.
                if (!resetScreen())
                    return;
            }
        }
        #endregion
    }
}
