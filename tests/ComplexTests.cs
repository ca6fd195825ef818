/*
 * xUnit checks of Complex that cover each operator on one pair of values, polar construction, the
 * squared modulus and the implicit conversion from a real number. Parts are compared to 12 decimal
 * places, so rounding in Cos, Sin and division does not fail them.
 */
using System;
using FractalExplorer;
using Xunit;

public class ComplexTests
{
    private static void assertEqual(double re, double im, Complex z)
    {
        Assert.Equal(re, z.Re, 12);
        Assert.Equal(im, z.Im, 12);
    }

    [Fact]
    public void OperatorsFollowComplexArithmetic()
    {
        Complex a = new Complex(1, 2), b = new Complex(3, -1);
        assertEqual(4, 1, a + b);
        assertEqual(-2, 3, a - b);
        assertEqual(5, 5, a * b);
        assertEqual(1, 2, new Complex(5, 5) / b);
    }

    [Fact]
    public void PolarFormAndSquaredModulus()
    {
        // Angle 2π/3 has cos = -1/2 and sin = √3/2.
        assertEqual(-0.5, Math.Sqrt(3) / 2, Complex.setRoTheta(1, 2 * Math.PI / 3));
        assertEqual(-2, 0, Complex.setRoTheta(2, Math.PI));
        Assert.Equal(25, new Complex(3, -4).Ro2);
    }

    [Fact]
    public void RealNumbersConvertToComplex()
    {
        // 1/i = -i, with the int 1 taken as the complex number 1 + 0i.
        assertEqual(0, -1, 1 / Complex.setReIm(0, 1));
        assertEqual(0.5, 0, (Complex) 0.5);
    }
}
