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
            MainForm.ExtrapolateSeries(SourceSeries, Scale);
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
