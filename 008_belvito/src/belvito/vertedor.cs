using System;
using System.Collections.Generic;
using System.Linq;

namespace belvito
{
    /// <summary>
    /// Vertedor (obra de excedencias) de un vaso: su curva elevación-gasto (GetQ) y el hidrograma
    /// que descarga durante un tránsito (SetQ). Gastos en m3/s, longitudes y elevaciones en m.
    /// </summary>
    public class vertedor
    {
        /// <summary>
        /// En el orden del combo de vertedorcaracteriz: Cresta Libre, Cresta Controlada, Cimacio
        /// Curvilineo, Vertedor Lateral.
        /// </summary>
        public enum Tipo_elem
        {
            Rectangular, Vertedor_de_Cresta_Controlada, Cimacio_Curvilineo, Curvelt
        }

        /// <summary>
        /// Curva de abertura de compuertas leída de un archivo "angulo,coeficiente".
        /// </summary>
        public class CurvasAperura
        {
            public string nombre;
            public List<double> Angulos;
            public List<double> Coeficientes;
            public CurvasAperura(string nombre, List<double> ang, List<double> coef)
            {
                this.nombre = nombre;
                Angulos = ang;
                Coeficientes = coef;
            }
            /// <summary>
            /// Coeficiente interpolado linealmente en x; fuera de la curva, el del extremo.
            /// </summary>
            public double GetCoef(double x)
            {
                if (x <= Angulos[0]) return Coeficientes[0];
                int i = 1;
                while (i < Angulos.Count && Angulos[i] < x) i++;
                if (i >= Angulos.Count) return Coeficientes[Coeficientes.Count - 1];
                return Coeficientes[i - 1] + (x - Angulos[i - 1]) * (Coeficientes[i] - Coeficientes[i - 1]) / (Angulos[i] - Angulos[i - 1]);
            }
        }

        public string nombre;
        public Tipo_elem Tipo_estructura;
        public double Longitud;
        public double DischargeCoeff;
        public double elev;
        /// <summary>Abertura máxima de compuertas (controlada) o factor del vertedor lateral.</summary>
        public double dh;
        public CurvasAperura Aperturas;
        /// <summary>Longitud, coeficiente de descarga, elevación de la cresta y dh.</summary>
        public List<double> Parametros;
        /// <summary>Hidrograma descargado por este vertedor en el último tránsito.</summary>
        public hidrograma hidrograma_s;

        public vertedor(string nombre, Tipo_elem tipo, double L, double Cd, double elevacion)
        {
            this.nombre = nombre;
            Tipo_estructura = tipo;
            Longitud = L;
            DischargeCoeff = Cd;
            elev = elevacion;
            Parametros = new List<double> { L, Cd, elevacion, 0 };
        }

        public vertedor(string nombre, Tipo_elem tipo, double L, double Cd, double elevacion, CurvasAperura curva)
            : this(nombre, tipo, L, Cd, elevacion)
        {
            Aperturas = curva;
        }

        public vertedor(string nombre, Tipo_elem tipo, double L, double Cd, double elevacion, double dh)
            : this(nombre, tipo, L, Cd, elevacion)
        {
            this.dh = dh;
            Parametros[3] = dh;
        }

        /// <summary>Vertedor lateral: dh es el factor que reduce su gasto (0.6 por omisión en el diálogo).</summary>
        public vertedor(string nombre, Tipo_elem tipo, double L, double Cd, double elevacion, double dh, bool lateral)
            : this(nombre, tipo, L, Cd, elevacion, dh)
        {
        }

        /// <summary>
        /// Gasto para la elevación E del vaso; 0 con el nivel en o bajo la cresta. Cresta libre y
        /// cimacio: Cd·L·H^1.5. Cresta controlada: con curva de aberturas, coeficiente de la curva
        /// en H; con abertura dh, Cd·L·H^1.5 mientras H &lt;= dh y Cd·L·(H^1.5 - (H-dh)^1.5) cuando
        /// la compuerta toca el agua. Lateral: dh·Cd·L·H^1.5.
        /// </summary>
        public double GetQ(double E)
        {
            double H = E - elev;
            if (H <= 0) return 0;
            switch (Tipo_estructura)
            {
                case Tipo_elem.Vertedor_de_Cresta_Controlada:
                    if (Aperturas != null)
                        return Aperturas.GetCoef(H) * Longitud * Math.Pow(H, 1.5);
                    if (H > dh)
                        return DischargeCoeff * Longitud * (Math.Pow(H, 1.5) - Math.Pow(H - dh, 1.5));
                    return DischargeCoeff * Longitud * Math.Pow(H, 1.5);
                case Tipo_elem.Curvelt:
                    return dh * DischargeCoeff * Longitud * Math.Pow(H, 1.5);
                default:
                    return DischargeCoeff * Longitud * Math.Pow(H, 1.5);
            }
        }

        /// <summary>
        /// Hidrograma de descarga del vertedor para los niveles z del vaso en los tiempos t.
        /// </summary>
        public void SetQ(List<double> t, List<double> z)
        {
            hidrograma_s = new hidrograma(t, z.Select(GetQ).ToList());
        }
    }
}
