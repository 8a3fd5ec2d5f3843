/*
 * Builds a double mass curve for one station. For each date in its series, the values of the
 * reference series that share that date are averaged. Running sums of that average and of the
 * station's own value form paired X and Y points. The points can then be copied as a two-column
 * table to the clipboard, with a message box reporting success or failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Brisato
{
    public class CurvaMasaDoble
    {
        public System.Collections.Generic.List<double> Xvalues;
        public System.Collections.Generic.List<double> Yvalues;
        public string name;

        public CurvaMasaDoble(Serie i,List<Serie> k)
        {
            name = i.estacion.Name;
            Xvalues = new System.Collections.Generic.List<double>();
            Yvalues = new System.Collections.Generic.List<double>();
            int w = 0;
            int d = 0;
            foreach (var D in i.Fechas)
            {
                double g = 0; int U = 0;
                foreach (var Y in k)
                {
                    int l = Y.Fechas.ToList().IndexOf(D);
                    if (l >= 0)
                    {
                        if (l < Y.Fechas.Length)
                        {
                            g += Y.Datos[l]; U++;
                        }
                    }
                }
                // A date counts only when more than two reference series have it. For example,
                // three series holding 4, 5 and 6 add 5 to X. Skipped dates still advance d, so
                // i.Datos stays aligned with i.Fechas.
                if (U > 2)
                {
                    // w counts points added so far, so the first point starts both sums instead of
                    // reading a previous element.
                    if (w > 0)
                    {
                        Xvalues.Add(Xvalues[Xvalues.Count - 1] + g / U);
                        Yvalues.Add(Yvalues[Yvalues.Count - 1] + i.Datos[d]);
                    }
                    else
                    {
                        Xvalues.Add(g / U);
                        Yvalues.Add(i.Datos[d]);
                    }
                    w++;
                }
                d++;
            }
        }

        public void CopyToClipboard()
        {
            try
            {
                var tabla = new DataTable();
                tabla.TableName = "Times";
                tabla.Columns.Add("Tiempo", typeof(double));
                tabla.Columns.Add("Acumulado " + name, typeof(double));
                var jo = 0;
                foreach (var x in Xvalues)
                {
                    tabla.Rows.Add(new object[] {x,Yvalues[jo]});
                    jo++;
                }
                
                exartimata.Funciones_plus_componentes.CopyDataToClipboard(tabla);
                MessageBox.Show("Copiado al portapapeles");
            }
            catch
            {
                MessageBox.Show("Hubo un fallo");
            }

        }
    }
}
