/*
 * Abstract base for curves evaluated from control points at a parameter t.
 */
namespace MathLib
{
    public abstract class Curve
    {
        public abstract Vector evaluate(Vector[] points, double t);
    }
}
