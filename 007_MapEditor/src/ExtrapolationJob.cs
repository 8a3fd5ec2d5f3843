using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brisato;

namespace MapEditor
{
    /// <summary>
    /// Position of the anchor return period (Tr = 2) in the project's return periods; shared by the extrapolation jobs.
    /// </summary>
    public class ScaleIndex
    {
        public int Position;
    }

    /// <summary>
    /// Extrapolates one series to the project's return periods (MainForm.ProcessSeries, the block it runs inline when
    /// its four threads are busy) and adds the two FrecuenciaExcedencia series to its station.
    /// </summary>
    public class ExtrapolationJob
    {
        public ScaleIndex Scale;
        public Serie SourceSeries;

        public void Execute()
        {
            Serie serie3 = SourceSeries;
            List<double> nums = serie3.Datos.ToList<double>();
            AplicaDistribucionF aplicaDistribucionF = new AplicaDistribucionF(nums.ToArray(), 5, 0.8, default(CriterioBAj), Startup.Records[Startup.RetryCount].ValidityFlags);
            aplicaDistribucionF.OptimizaDosP(0.65, 0.98);
            DataTable dataTable = aplicaDistribucionF.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
            List<double> nums1 = new List<double>();
            List<double> nums2 = new List<double>();
            List<double> nums3 = new List<double>();
            List<Serie> series4 = serie3.estacion.Series.Where<Serie>((Serie x) => x.parametro == Parametro.Precipitacion).ToList<Serie>();
            double p602 = FuncionesMultiples.GetP602(serie3.Datos.Average(), series4[0].Datos.Average());
            foreach (DataRow dataRow in dataTable.Rows)
            {
                nums1.Add(Convert.ToDouble(dataRow.ItemArray[0]));
                nums2.Add(1.13 * Convert.ToDouble(dataRow.ItemArray[1]));
            }
            double num2 = p602 / nums2[Scale.Position];
            foreach (DataRow dataRow1 in dataTable.Rows)
            {
                nums3.Add(num2 * Convert.ToDouble(dataRow1.ItemArray[1]));
            }
            serie3.estacion.Series.Add(new Serie(serie3.Name, serie3.estacion, nums1.ToArray(), nums2.ToArray(), Parametro.FrecuenciaExcedencia, Tipo.Observado, Temporalidad.Simultanea));
            serie3.estacion.Series.Add(new Serie(serie3.Name, serie3.estacion, nums1.ToArray(), nums3.ToArray(), Parametro.FrecuenciaExcedencia, Tipo.Svt, Temporalidad.Simultanea));
        }
    }

    public class ExtrapolationJobOne : ExtrapolationJob { }
    public class ExtrapolationJobTwo : ExtrapolationJob { }
    public class ExtrapolationJobThree : ExtrapolationJob { }
    public class ExtrapolationJobFour : ExtrapolationJob { }
    public class ExtrapolationJobFive : ExtrapolationJob { }
    public class ExtrapolationJobSix : ExtrapolationJob { }
    public class ExtrapolationJobSeven : ExtrapolationJob { }
    public class ExtrapolationJobEight : ExtrapolationJob { }
}
