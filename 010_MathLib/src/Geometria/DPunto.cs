namespace MathLib.Geometria
{
    public class DPunto
    {
        public double X, Y;
        public DPunto(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
        public DPunto() { }

        public bool IsEqual(DPunto otro)
        {
            // Exact coordinate comparison; a null argument throws.
            if ((otro.X == this.X) && (otro.Y == this.Y))
            {
                return true;
            }
            else
            {
               return false;
            }
        }
        public DPunto(System.Drawing.PointF punto)
        {
            this.X = punto.X;
            this.Y = punto.Y;
        }

        public DPunto Clone()
        {
            // Returns a new instance with the same coordinates, so changes made through the result
            // do not change this point.
            DPunto punto = new DPunto(this.X, this.Y);
            return punto;
        }
    }
}
