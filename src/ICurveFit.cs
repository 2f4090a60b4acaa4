namespace RENDARIO.Applications.AIA.AutoFocus.MathUtils
{
    /// <summary>
    /// Interface for a (x,y) curve fit algorithm, e.g. linear, gauss, exponential, etc
    /// </summary>
    public interface ICurveFit
    {
        /// <summary>
        /// Add a new (x,y) point to the fit, but DO NOT calculate the new curve fit yet
        /// This allows for multiple calls to be made without recalculting the fit
        /// multiple times.  This can be useful for algorithms that take (x,y) data
        /// one curve at a time (e.g. input curve a few dozen points, call Fit(), then rinse
        /// and repeat for other curves.
        /// </summary>
        /// <param name="x">The independent variable.  E.g., the variable that is known with high certainty when measuring data (X axis)</param>
        /// <param name="y">The dependent variable.  E.g., the variable that is measured and subject to error</param>
        void Add(double x, double y);

        /// <summary>
        /// Fit a curve to the data sets that have been input so far
        /// Fit(x) will return the "most probable" y value given the input x
        /// </summary>
        /// <param name="x">The independent variable.  E.g., the variable that is known with high certainty when measuring data (X axis)</param>
        /// <returns>The dependent variable.  E.g., the variable that is measured and subject to error</returns>
        double Fit(double x);
    }
}
