/*
 * Computes an Anderson-Darling style normality statistic from a sample. Both overloads sort the
 * data ascending and descending and pass each order through Estadistica.DoubleDistNormal with the
 * sample mean and standard deviation. They then take natural logs of the ascending results and of
 * one minus the descending results, weight each pair in GetD and sum them. The DataTable overload
 * reads the column through Estadistica.ColumToDouble, fills a table of per-row intermediates and
 * compares A2 with 0.632, while the array overload returns A2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace MathLib
{
  public static class BondadAjuste
  {

    public static void AndersonDarling(DataTable x)
    {
      DataTable dataTable;
      String mensaje3 = "";
      double datos;
      double promedio, desviacion;
      double A2=0, umbral=0, N=0;
      dataTable = new DataTable();
               dataTable.Columns.Add("Numero", typeof(Int32));
               dataTable.Columns.Add("Valor de X", typeof(Double));
               dataTable.Columns.Add("Número de celda", typeof(Int32));
               dataTable.Columns.Add("X ordenado de manera ascendente", typeof(Double));
               dataTable.Columns.Add("Xnd", typeof(Double));
               dataTable.Columns.Add("1-Xnd", typeof(Double));
               dataTable.Columns.Add("Dla", typeof(Double));
               dataTable.Columns.Add("Dlb", typeof(Double));
               dataTable.Columns.Add("D(Ln)", typeof(Double));
      double[] aux1 = Estadistica.ColumToDouble(x);
      datos = aux1.Count();
      // An empty column skips every step and leaves the message empty.
      if (datos > 0)
      {
        promedio = Estadistica.GetMedia(aux1);
        desviacion = Estadistica.GetDesvEst(aux1);
        double[] valoresx = aux1;
        // OrderBy and OrderByDescending build new sequences, so aux1 keeps its order even though
        // valoresx and valoresxt refer to the same array.
        IOrderedEnumerable<double> valoresaOrdenados = valoresx.OrderBy(valor => valor);
        List<double> valoresOrdenadosList = valoresaOrdenados.ToList();
        double[] valoresxt = aux1;
        IOrderedEnumerable<double> valoresxOrdenados = valoresxt.OrderByDescending(valor => valor);
        List<double> valoresOrdenadosListXt = valoresxOrdenados.ToList();
        List<double> z = Estadistica.DoubleDistNormal(valoresOrdenadosList.ToArray(), promedio, desviacion);
        List<double> xnd = Estadistica.DoubleDistNormal(valoresOrdenadosListXt.ToArray(), promedio, desviacion);
        List<double> xndOneMinus = Estadistica.GetOneMinus(xnd.ToArray());
        List<double> dLA = Estadistica.GetLogNat(z.ToArray());
        List<double> dLB = Estadistica.GetLogNat(xndOneMinus.ToArray());
        // Index i of both lists pairs the i-th smallest value with the i-th largest, the x(i) and
        // x(n+1-i) terms of the statistic.
        List<double> Dln = GetD(dLA.ToArray(), dLB.ToArray());
        int i = 0;
        double valoressumados = 0;
        for (i = 0; i < Dln.Count; i++)
        {
          dataTable.Rows.Add(new object[]{
                                      i + 1,
                                      Math.Round(valoresOrdenadosList[i], 5),
                                      Math.Round(valoresOrdenadosListXt[i], 5),
                                      Math.Round(z[i], 5),
                                      Math.Round(xnd[i], 5),
                                      Math.Round(xndOneMinus[i], 5),
                                      Math.Round(dLA[i], 5),
                                      Math.Round(dLB[i], 5),
                                      Math.Round(Dln[i], 5)
                                  });
        // The sum uses the unrounded Dln value, and rounding to five places affects only the
        // stored row.
        valoressumados += Dln[i];
        }
        N = (1 / datos) * valoressumados;
        // A2 = -n - S/n, so n = 10 and S = -110 give A2 = -10 + 11 = 1, which reaches 0.632.
        A2 = -datos - N;
        umbral = 0.632;
        if (A2 >= umbral)
        {
          mensaje3 = "Se rechaza H0 (A2>=0.632), Datos Distribuidos de Manera Normal";
        }
        else
        {
          mensaje3 = "";
        }
      }
      else
      {
        mensaje3 = "";
      }
    }

    public static double AndersonDarling(double[] x)
    {
      int n;
      double  promedio, desviacion;
      double A2 = 0, umbral = 0, N = 0;
      double[] aux1 = x;
      n = aux1.Count();
      // An empty array returns 0 without calling Estadistica.
      if (n > 0)
      {
        promedio = Estadistica.GetMedia(aux1);
        desviacion = Estadistica.GetDesvEst(aux1);
        double[] valoresx = aux1;
        IOrderedEnumerable<double> valoresaOrdenados = valoresx.OrderBy(valor => valor);
        List<double> valoresOrdenadosList = valoresaOrdenados.ToList();
        double[] valoresxt = aux1;
        IOrderedEnumerable<double> valoresxOrdenados = valoresxt.OrderByDescending(valor => valor);
        List<double> valoresOrdenadosListXt = valoresxOrdenados.ToList();
        List<double> z = Estadistica.DoubleDistNormal(valoresOrdenadosList.ToArray(), promedio, desviacion);
        List<double> xnd = Estadistica.DoubleDistNormal(valoresOrdenadosListXt.ToArray(), promedio, desviacion);
        List<double> xndOneMinus = Estadistica.GetOneMinus(xnd.ToArray());
        List<double> dLA = Estadistica.GetLogNat(z.ToArray());
        List<double> dLB = Estadistica.GetLogNat(xndOneMinus.ToArray());
        List<double> Dln = GetD(dLA.ToArray(), dLB.ToArray());
        int i = 0;
        double valoressumados = 0;
        for (i = 0; i < Dln.Count; i = i + 1)
          valoressumados += Dln[i];
        // The cast matters, because with int n, 1 / n would be integer division and give 0 for any
        // n above 1.
        N = (1 / (double)n) * valoressumados;
        A2 = -n - N;
        umbral = 0.632;
        return A2;
      }
      else return 0;
    }
    private static List<double> GetD(double[] a, double[] b)
    {
      List<double> tofill = new List<double>();
      int i = 0;
      for (i = 0; i < a.Count(); i = i + 1){
        // The factor 2(i+1)-1 turns zero-based i into the odd weights 1, 3, 5 and so on. b must be
        // at least as long as a.
        tofill.Add((2 * (i + 1) - 1) * (a[i] + b[i]));
      }
      return tofill;
    }
  }
}
