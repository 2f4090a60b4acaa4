using System;
using System.Collections.Generic;

namespace RENDARIO.Applications.AIA.AutoFocus.MathUtils
{
  /// <summary>
  /// Calculates a least squares fit for an n'th order polynomial
  /// </summary>
  public class LeastSquaresFit : ICurveFit
  {
    // need one coefficient for each term of the polynomial.  
    // E.g., if order = 3, there will be 4 coefficients, including the constant offset of the curve.
    private int order;
    /// <summary>
    /// Holds order + 1 coefficients, index i multiplying x^i; only meaningful while fitIsValid is
    /// true.
    /// </summary>
    double[] fitParameters;
    List<Point> points;
    /// <summary>
    /// Starts false, so the first Fit() always solves; any Add() clears it again.
    /// </summary>
    bool fitIsValid;

    public LeastSquaresFit(int order)
    {
      if (order < 1)
      {
        throw new ArgumentException("Order must be 1 or higher");
      }

      this.order = order;
      this.fitParameters = new double[order + 1];
      this.points = new List<Point>();
    }

		/// <summary>
		/// Adds an (x,y) point to the set of points used for the fit.
		/// The fit is recalculated on the next call to Fit().
		/// </summary>
		/// <param name="x">The value of the independent axis (x)</param>
		/// <param name="y">The value of the dependent axis (y)</param>
		public void Add(double x, double y)
		{
      fitIsValid = false;
      points.Add(new Point(x, y));
		}

    /// <summary>
    /// Fit a polynomial to the current set of points using the least squares approach.
    /// The polynomial is of the form:
    /// y = a + bx + cx^2 + dx^3 + ...
    /// </summary>
    /// <param name="x">The value of the independent axis (x)</param>
    /// <returns>The value of the dependent axis (y) at the x value</returns>
    public double Fit(double x)
    {
      if (!fitIsValid)
      {
        // Solving is deferred to here so many Add() calls cost one solve.
        UpdateFit();
      }

      double x_to_the_i = 1.0;
      double y = fitParameters[0];
      // Builds x^i incrementally, e.g. order 2, x = 3: a + b*3 + c*9.
      for (int i = 1; i <= order; i++)
      {
        x_to_the_i *= x;
        y += fitParameters[i] * x_to_the_i;
      }
      return y;
    }

    private void UpdateFit()
    {
      // With fewer than order + 1 points the system is underdetermined, e.g. order 2 needs 3
      // points.
      if (points.Count < order + 1)
      {
        throw new ApplicationException("Not enough points for fit");
      }

      // Each row is [1, x, x^2, ..., x^order] for one sample.
      Mapack.Matrix A = new Mapack.Matrix(points.Count, order + 1);
      Mapack.Matrix y = new Mapack.Matrix(points.Count, 1);
 
      // fill the A and y parts of the linear equation: Ax = y
      for (int row = 0; row < points.Count; row++)
      {
        Point p = points[row];
        double x_to_the_i = 1.0;

        for (int i = 0; i <= order; i++)
        {
          A[row, i] = x_to_the_i;
          x_to_the_i *= p.x;
        }

        y[row, 0] = p.y;
      }

      // A has more rows than columns when extra points are added, so Solve gives the least squares
      // solution.
      Mapack.Matrix x = A.Solve(y);

      // copy the x solution to the fit parameters
      for (int i = 0; i <= order; i++)
      {
        fitParameters[i] = x[i, 0];
      }

      fitIsValid = true;
    }
  }
}
