/*
 * Fits a Gaussian by fitting a quadratic to the log of each y, then exponentiating the quadratic's
 * value at x.
 */
using System;

namespace RENDARIO.Applications.AIA.AutoFocus.MathUtils
{
    public class LinearizedGaussFit : ICurveFit
    {
        LeastSquaresFit _fitter;

        public LinearizedGaussFit()
        {
            _fitter = new LeastSquaresFit(2);
        }

        public void Add(double x, double y)
        {
            // A y of zero gives negative infinity and a negative y gives NaN.
            double Y = Math.Log(y);

            _fitter.Add(x, Y);
        }

        public double Fit(double x)
        {
            double linearized_Y = _fitter.Fit(x);

            return Math.Exp(linearized_Y);
        }
    }
}
