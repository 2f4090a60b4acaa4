/*
 * Feeds points sampled from two known curves into two ICurveFit implementations, then prints each
 * sample's y next to the fitted value at that x.
 */
using System;
using RENDARIO.Applications.AIA.AutoFocus.MathUtils;

namespace Example
{
  public static class Program
  {
    public static void Main()
    {
      // Points on y = 1 + x + x^2, and on the Gaussian y = 5 * exp(-(x - 2)^2 / 2).
      double[] xs = { 0, 1, 2, 3, 4 };
      Show("LeastSquaresFit(2)", new LeastSquaresFit(2), xs, x => 1 + x + x * x);
      Show("LinearizedGaussFit", new LinearizedGaussFit(), xs, x => 5 * Math.Exp(-(x - 2) * (x - 2) / 2));
    }

    private static void Show(string name, ICurveFit fit, double[] xs, Func<double, double> curve)
    {
      foreach (double x in xs)
      {
        fit.Add(x, curve(x));
      }

      Console.WriteLine(name);
      // Fit is only called after every point is added, so each printed value uses all five points.
      foreach (double x in xs)
      {
        Console.WriteLine($"  x = {x}: point y = {curve(x):F4}, Fit(x) = {fit.Fit(x):F4}");
      }
    }
  }
}
