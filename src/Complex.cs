/*
 * A value type holding a real and an imaginary part, built from Cartesian parts or from polar
 * modulus and angle. It supplies +, -, * and /, plus an implicit conversion from double so that
 * real constants mix into complex expressions. Ro2 gives the squared modulus without a square
 * root, and division reuses it as its denominator.
 */
using System;

namespace FractalExplorer
{
    /// <summary>
    /// A complex number re + i*im, with the arithmetic that the fractals iterate with.
    /// </summary>
    public struct Complex
    {
        #region Private member variables ==================================
        private double re, im;
        #endregion
        #region Constructors ==============================================
        public Complex(double re, double im)
        {
            this.re = re;
            this.im = im;
        }

        /// <summary>
        /// A static factory that gives the same result as the constructor.
        /// </summary>
        public static Complex setReIm(double re, double im)
        {
            return new Complex(re, im);
        }

        /// <summary>
        /// The polar form ro(cos theta + i sin theta).
        /// </summary>
        public static Complex setRoTheta(double ro, double theta)
        {
            return new Complex(ro * Math.Cos(theta), ro * Math.Sin(theta));
        }
        #endregion
        #region Properties ================================================
        public double Re { get { return re; } }
        public double Im { get { return im; } }

        /// <summary>
        /// The squared modulus re*re + im*im.
        /// </summary>
        public double Ro2 { get { return re * re + im * im; } }
        #endregion
        #region Operators =================================================
        /// <summary>
        /// The conversion is implicit, so an int or double such as the 1 in 1 / z becomes 1 + 0i
        /// with no cast.
        /// </summary>
        public static implicit operator Complex(double x)
        {
            return new Complex(x, 0);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.re + b.re, a.im + b.im);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.re - b.re, a.im - b.im);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            // (a+bi)(c+di) = (ac-bd) + (ad+bc)i; for example (1+2i)(3-i) gives re = 3+2 = 5 and im
            // = -1+6 = 5.
            return new Complex(a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re);
        }

        /// <summary>
        /// a/b = a*conj(b)/|b|^2.
        /// </summary>
        public static Complex operator /(Complex a, Complex b)
        {
            // A zero divisor makes r2 zero, and the double division then yields infinite or NaN
            // parts instead of throwing.
            double r2 = b.Ro2;
            // For example (5+5i)/(3-i) has r2 = 10, re = (15-5)/10 = 1 and im = (15+5)/10 = 2.
            return new Complex((a.re * b.re + a.im * b.im) / r2, (a.im * b.re - a.re * b.im) / r2);
        }
        #endregion
    }
}
