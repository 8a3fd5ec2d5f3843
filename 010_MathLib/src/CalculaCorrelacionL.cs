/*
 * Least-squares helpers built on Estadistica sums: a correlation coefficient derived from the
 * regression slope, a lag-r autocorrelation, and the slope and intercept of the line fitting y to
 * x. Each method recomputes its sums from the raw arrays and keeps no state.
 */
using System;
using System.Linq;

namespace MathLib
{
  public static class CalculaCorrelacionL
  {

    public static double CalculaCorrelacionAp(double[] x, double[] y)
    {
      // correlacion aparente (conforme la buscaras)
      double cx = Estadistica.GetDesvEst(x);
      double cy = Estadistica.GetDesvEst(y);
      double correlacion_aparente = ((x.Sum() * Estadistica.GetSumCuad(y)) - (Estadistica.GetSumMult(x, y) * x.Sum())) / ((x.Count() * Estadistica.GetSumCuad(x)) - Math.Pow(x.Sum(), 2));
      double n = x.Count();
      double alatoria = x.Sum();
      double blatoria = y.Sum();
      double suma_mult_variables = Estadistica.GetSumMult(x, y);
      double sumaCuadradosx = (n * Estadistica.GetSumCuad(x));
      double variablepordatos = n * suma_mult_variables;
      double resta_mult_cuadratica = alatoria * blatoria;
      variablepordatos = variablepordatos - resta_mult_cuadratica;
      sumaCuadradosx = sumaCuadradosx - (Math.Pow(alatoria, 2));
      Double R_pearson = variablepordatos / sumaCuadradosx;
      // Scaling the slope by the ratio of the GetDesvEst values gives the correlation coefficient.
      // Constant x gives 0/0 and constant y a zero divisor, so both end as NaN or infinity and
      // return 0.
      R_pearson = R_pearson * (cx / cy);
      if (Double.IsNaN(R_pearson))
      {
        R_pearson = 0;
      }
      if (Double.IsInfinity(R_pearson))
      {
        R_pearson = 0;
      }
      if (Double.IsNegativeInfinity(R_pearson))
      {
        R_pearson = 0;
      }
      if (Double.IsPositiveInfinity(R_pearson))
      {
        R_pearson = 0;
      }
      return R_pearson;
    }

    public static double GetAutocorrelacionUna(double[] x, int r)
    {
      double media_muestral = x.Average();
      double suma_divisor = Estadistica.GetSumadeRestaAlCuadrado(x, media_muestral);
      double contador = 0;
      // Only Length - r products exist, so an r at or beyond Length leaves contador at 0.
      for (int i = 0; i < x.Length - r; i++)
      {
        contador += (x[i]-media_muestral)*(x[i + r]-media_muestral);
      }
      Double rold = contador/suma_divisor;
      return rold;
    }
    
    public static Tuple<double,double> GetCoefAlfaBeta(double[] x, double[] y)
    {
      double n = x.Count();
      double SumaX = x.Sum();
      double SumaY = y.Sum();
      double suma_mult_variables = Estadistica.GetSumMult(x, y);
      double sumaCuadradosx = (n * Estadistica.GetSumCuad(x));
      double sumaCuadradosY = (n * Estadistica.GetSumCuad(y));
      double variablepordatos = n * suma_mult_variables;
      double resta_mult_cuadratica = SumaX * SumaY;
      variablepordatos = variablepordatos - resta_mult_cuadratica;
      sumaCuadradosx = sumaCuadradosx - (Math.Pow(SumaX, 2));
      Double alfa = variablepordatos / sumaCuadradosx;
      // sumaCuadradosx now holds n·GetSumCuad(x) − (Σx)², the shared denominator of slope and
      // intercept.
      Double beta = ((SumaY*Estadistica.GetSumCuad(x))-(suma_mult_variables*SumaX))/(sumaCuadradosx);
      // Item1 is the intercept and Item2 the slope; x = {1,2,3} and y = {2,4,6} give slope 12/6 =
      // 2 and intercept (168-168)/6 = 0.
      Tuple<double, double> Salidas = new Tuple<double, double>(beta, alfa);
      return Salidas;
    }
  }
}
