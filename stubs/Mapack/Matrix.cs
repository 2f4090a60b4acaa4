// Stand-in for the Mapack matrix library: NuGet does not serve Mapack, so this holds only the
// members that LeastSquaresFit calls, and hands the solve to MathNet.Numerics.
namespace Mapack
{
  /// <summary>
  /// A rows x columns matrix of doubles.
  /// </summary>
  public class Matrix
  {
    private MathNet.Numerics.LinearAlgebra.Matrix<double> values;

    public Matrix(int rows, int columns)
      : this(MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.Dense(rows, columns))
    {
    }

    private Matrix(MathNet.Numerics.LinearAlgebra.Matrix<double> values)
    {
      this.values = values;
    }

    public double this[int row, int column]
    {
      get { return values[row, column]; }
      set { values[row, column] = value; }
    }

    /// <summary>
    /// Solves this * X = rightHandSide for X: the exact solution for a square matrix, the least
    /// squares solution for one with more rows than columns.
    /// </summary>
    /// <param name="rightHandSide">One row for each row of this matrix</param>
    /// <returns>X, one row for each column of this matrix</returns>
    public Matrix Solve(Matrix rightHandSide)
    {
      return new Matrix(values.Solve(rightHandSide.values));
    }
  }
}
