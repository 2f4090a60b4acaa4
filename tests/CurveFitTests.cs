/*
 * Tests both ICurveFit implementations: least squares must pass through order + 1 points, refit
 * over all points when Add follows Fit, and throw on order 0 or too few points; the Gaussian fit
 * must reproduce its source curve.
 */
using System;
using Xunit;

namespace RENDARIO.Applications.AIA.AutoFocus.MathUtils.Tests
{
  public class CurveFitTests
  {
    [Fact]
    public void LeastSquaresFit_WithOrderPlusOnePoints_PassesThroughThem()
    {
      // y = 1 + x + x^2
      ICurveFit fit = new LeastSquaresFit(2);
      fit.Add(0, 1);
      fit.Add(1, 3);
      fit.Add(2, 7);

      // Three points fix the quadratic, so Fit(3) must equal 1 + 3 + 9 = 13 to 9 decimals.
      Assert.Equal(3, fit.Fit(1), 9);
      Assert.Equal(13, fit.Fit(3), 9);
    }

    [Fact]
    public void LeastSquaresFit_AddAfterFit_RefitsToLeastSquaresOverAllPoints()
    {
      ICurveFit fit = new LeastSquaresFit(1);
      fit.Add(0, 1);
      fit.Add(1, 0);
      Assert.Equal(1, fit.Fit(0), 9);

      // The best line through (0,1), (1,0) and (2,1) is y = 2/3.
      fit.Add(2, 1);
      // Around the mean x = 1, the x offsets -1 and +1 pair with equal residuals of 1/3, giving
      // slope 0, so every x returns 2/3.
      Assert.Equal(2.0 / 3, fit.Fit(0), 9);
      Assert.Equal(2.0 / 3, fit.Fit(5), 9);
    }

    [Fact]
    public void LeastSquaresFit_RejectsOrderBelowOneAndTooFewPoints()
    {
      ArgumentException badOrder = Assert.Throws<ArgumentException>(() => new LeastSquaresFit(0));
      Assert.Equal("Order must be 1 or higher", badOrder.Message);

      ICurveFit fit = new LeastSquaresFit(2);
      fit.Add(0, 1);
      fit.Add(1, 3);
      // Adding too few points succeeds; only Fit throws.
      ApplicationException tooFew = Assert.Throws<ApplicationException>(() => fit.Fit(0));
      Assert.Equal("Not enough points for fit", tooFew.Message);
    }

    [Fact]
    public void LinearizedGaussFit_GivesBackTheGaussianThroughThePoints()
    {
      Func<double, double> gauss = x => 5 * Math.Exp(-(x - 2) * (x - 2) / 2);
      ICurveFit fit = new LinearizedGaussFit();
      for (int x = 0; x <= 4; x++)
      {
        fit.Add(x, gauss(x));
      }

      Assert.Equal(5, fit.Fit(2), 9);
      Assert.Equal(gauss(3.5), fit.Fit(3.5), 9);
    }
  }
}
