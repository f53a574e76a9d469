/*
 * Plain mutable pair of integer X and Y coordinates.
 */
namespace Algorithms
{
    public struct Point
    {
        public int X;
        public int Y;

        public Point(int X, int Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }
}
