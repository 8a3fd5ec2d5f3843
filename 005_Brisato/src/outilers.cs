/*
 * Marks values of an annual series that lie outside mean ± k standard deviations. The factor k
 * comes from an encrypted table file, interpolated at the series length. A monthly series is split
 * into twelve month series, and each is checked by a nested instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MathLib;
using lanlemex;

namespace Brisato
{
    public class outilers
    {
        public Serie Seriet;
        public double k;
        public double media;
        public double desvest;
        public List<string> Resultado;
        public List<string>[] ResultadosMes;
        public Serie[] SeriesMes;
        public outilers(Serie i)
        {
            
            Seriet = i;
            if(i.Datos.Length > 0)
            {
                if(i.temporalidad == Temporalidad.Anual)
                {

                    // If the table cannot be loaded, the method returns with Resultado still null
                    // and media and desvest at zero.
                    if (!ch()) return;
                    //Calcula la media y la desviación
                    media = i.Datos.Average();
                    desvest = Estadistica.GetDesvEst(i.Datos);
                    Resultado = new List<string>();
                    foreach(var j in i.Datos)
                    {
                        // Values above and below the band get the same decoded marker, and values
                        // inside it get a different one, so Resultado has one entry per datum, in
                        // order.
                        if(j > media + k * desvest)
                        {
                            Resultado.Add(StringDecoder.Decode("Y"));
                        }
                        else if (j < media - k * desvest)
                        {
                            Resultado.Add(StringDecoder.Decode("Y"));
                        }
                        else
                        {
                            Resultado.Add(StringDecoder.Decode("MŪ"));
                        }
                    }


                }
                else if(i.temporalidad == Temporalidad.Mensual)
                {
                    SeriesMes = new Serie[12];
                    ResultadosMes = new List<string>[12];
                    for(int j = 0; j < 12;j ++)
                    {
                        SeriesMes[j] = i.GetSerieMes(j);
                        // The child's Resultado is stored as is; it stays null unless that month's
                        // series is annual, non-empty and its table load succeeds.
                        var tem = new outilers(SeriesMes[j]);
                        ResultadosMes[j] = tem.Resultado;
                    }

                }
            }

        }
        /// <summary>
        /// The integer part is read as the year and two decimal digits as the month, so 1990.05
        /// gives month 5 and looks in SeriesMes[4]; the month must be 1 to 12.
        /// </summary>
        string getString(double j )
        {
            int anio = (int)Math.Truncate(j);
            int mes = (int)Math.Round((j - Math.Truncate(j)) * 100, 0);
            int indice = Estadistica.GetIndexMax(SeriesMes[mes - 1].Fechas, j);
            return ResultadosMes[mes - 1][indice];
        }
        bool ch()
        {
            try
            {
                int N = Seriet.Datos.Count();
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                string ruta = "Outilers";
                FileInfo fi = new FileInfo(ruta);
                if (!fi.Exists)
                {
                    MessageBox.Show("No se encuentran los archivos de out liers");
                    return false;
                }

                // The file is decrypted, read and re-encrypted in place, so it is stored as plain
                // text during the read.
                FileEncript.Dencripta(ruta);
                string[] lecturas = File.ReadAllLines(ruta);
                FileEncript.encripta(ruta);
                foreach (var i in lecturas)
                {
                    string[] a = i.Split(',');
                    X.Add(Convert.ToDouble(a[0]));
                    Y.Add(Convert.ToDouble(a[1]));
                }
                // Rows index and index+1 are interpolated linearly: with X 10, 20, Y 2.0, 2.2, N
                // 15 and index 0, k = 2.0 + 5 × 0.02 = 2.1.
                int index = Estadistica.GetIndexMax(X.ToArray(), N) - 1;
                k = Y[index] + (N - X[index]) * ((Y[index + 1] - Y[index]) / (X[index + 1] - X[index]));
                // Above 150 values, the table's last Y is used instead of the interpolated value.
                if (N > 150)
                {
                    k = Y[Y.Count - 1];
                }
                return true;
            }
            catch
            {
                MessageBox.Show("No se encuentran los archivos de out liers");
                return false;
            }
        }
    }
}
