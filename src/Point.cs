/*
 * Holds one (x,y) sample, as a value type, for the curve fits.
 */
namespace RENDARIO.Applications.AIA.AutoFocus.MathUtils
{
    public struct Point
    {
        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
    }

        public double x;
        public double y;
    }
}
