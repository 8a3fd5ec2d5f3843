using System;
using System.Drawing;

namespace MathLib
{
    /// <summary>
    /// WGS84 geographic (X = longitude, negative West; Y = latitude, degrees) to and from UTM
    /// (X = easting, Y = northing, metres) in the zone given, with the closed-form series of Snyder
    /// (USGS PP 1395). Northings are measured from the equator (no southern false northing).
    /// The first argument names the source system of the point.
    /// </summary>
    public static class proyeccion
    {
        const double a = 6378137.0;
        const double f = 1 / 298.257223563;
        const double k0 = 0.9996;
        const double FalsoEste = 500000.0;
        static readonly double e2 = f * (2 - f);
        static readonly double ep2 = e2 / (1 - e2);

        static double MeridianoCentral(int zona) { return (zona * 6 - 183) * Math.PI / 180.0; }

        public static PointF ToUTM(SistemaReferencia origen, PointF geo, int zona)
        {
            double fi = geo.Y * Math.PI / 180.0;
            double lambda = geo.X * Math.PI / 180.0;
            double e4 = e2 * e2, e6 = e4 * e2;
            double N = a / Math.Sqrt(1 - e2 * Math.Sin(fi) * Math.Sin(fi));
            double T = Math.Tan(fi) * Math.Tan(fi);
            double C = ep2 * Math.Cos(fi) * Math.Cos(fi);
            double A = Math.Cos(fi) * (lambda - MeridianoCentral(zona));
            double M = a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * fi
                - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * fi)
                + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * fi)
                - (35 * e6 / 3072) * Math.Sin(6 * fi));
            double x = k0 * N * (A + (1 - T + C) * Math.Pow(A, 3) / 6
                + (5 - 18 * T + T * T + 72 * C - 58 * ep2) * Math.Pow(A, 5) / 120) + FalsoEste;
            double y = k0 * (M + N * Math.Tan(fi) * (A * A / 2 + (5 - T + 9 * C + 4 * C * C) * Math.Pow(A, 4) / 24
                + (61 - 58 * T + T * T + 600 * C - 330 * ep2) * Math.Pow(A, 6) / 720));
            return new PointF((float)x, (float)y);
        }

        public static PointF togeo(SistemaReferencia origen, PointF utm, int zona)
        {
            double e4 = e2 * e2, e6 = e4 * e2;
            double e1 = (1 - Math.Sqrt(1 - e2)) / (1 + Math.Sqrt(1 - e2));
            double mu = utm.Y / k0 / (a * (1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256));
            double fi1 = mu + (3 * e1 / 2 - 27 * Math.Pow(e1, 3) / 32) * Math.Sin(2 * mu)
                + (21 * e1 * e1 / 16 - 55 * Math.Pow(e1, 4) / 32) * Math.Sin(4 * mu)
                + (151 * Math.Pow(e1, 3) / 96) * Math.Sin(6 * mu)
                + (1097 * Math.Pow(e1, 4) / 512) * Math.Sin(8 * mu);
            double s = Math.Sin(fi1), c = Math.Cos(fi1), t = Math.Tan(fi1);
            double C1 = ep2 * c * c;
            double T1 = t * t;
            double N1 = a / Math.Sqrt(1 - e2 * s * s);
            double R1 = a * (1 - e2) / Math.Pow(1 - e2 * s * s, 1.5);
            double D = (utm.X - FalsoEste) / (N1 * k0);
            double fi = fi1 - (N1 * t / R1) * (D * D / 2
                - (5 + 3 * T1 + 10 * C1 - 4 * C1 * C1 - 9 * ep2) * Math.Pow(D, 4) / 24
                + (61 + 90 * T1 + 298 * C1 + 45 * T1 * T1 - 252 * ep2 - 3 * C1 * C1) * Math.Pow(D, 6) / 720);
            double lambda = MeridianoCentral(zona) + (D - (1 + 2 * T1 + C1) * Math.Pow(D, 3) / 6
                + (5 - 2 * C1 + 28 * T1 - 3 * C1 * C1 + 8 * ep2 + 24 * T1 * T1) * Math.Pow(D, 5) / 120) / c;
            return new PointF((float)(lambda * 180.0 / Math.PI), (float)(fi * 180.0 / Math.PI));
        }
    }
}
