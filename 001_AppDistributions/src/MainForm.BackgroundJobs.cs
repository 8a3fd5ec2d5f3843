namespace App.Distributions {
    using System.Windows.Forms;
    using Brisato;

    public partial class MainForm : Form {
        /// <summary>
        /// Ajusta las distribuciones a la serie leída y muestra los resultados.
        /// </summary>
        void Mostrado() {
            distributionService = new AplicaDistribucionF(values.ToArray(), Precision, confidenceLevel, criterion, BinFlags,
                Program.settings.lc, Program.settings.la, Program.settings.lb);
            Invoke(new MethodInvoker(RefreshDisplay));
        }

        void ConfigureResultsGrid() => RefreshChart();
        void UpdateView() => RefreshChart();
        void setAutoKSD() => Clipboard.Clear();
        void CopyAlert() => Clipboard.Clear();

        /// <summary>
        /// Optimiza las distribuciones de dos parámetros en el intervalo de probabilidad dado.
        /// </summary>
        public class CalculationJob {
            public double primaryValue;
            public double secondaryValue;
            public MainForm owner;

            public void ValidateOptimization() {
                bool ok = owner.distributionService.OptimizaDosP(primaryValue, secondaryValue, true);
                if (!ok) {
                    MessageBox.Show(StringDecoder.Decode(""));
                }
                else {
                    owner.Invoke(new MethodInvoker(owner.ApplyStatus));
                    owner.Invoke(new MethodInvoker(owner.RedrawView));
                }
                owner.Invoke(new MethodInvoker(owner.ClearWorkerFlag));
            }
        }

        /// <summary>
        /// Guarda los resultados: página de texto (.csv) o libro de Excel (.xls).
        /// </summary>
        public class ExportJob {
            public string filePath;
            public MainForm owner;

            public void RunPrimaryAction() => owner.ExportToCsvFile(filePath);
            public void RunSecondaryAction() => owner.ExportToExcel(filePath);
        }

        /// <summary>
        /// Copia al portapapeles los parámetros o la tabla de una distribución.
        /// </summary>
        public class ResultDisplay {
            public MainForm owner;
            public Distribucion distribution;

            public void ShowParameters() => owner.CopyTableToClipboard(distribution.Parametros);
            public void ShowTable() => owner.CopyTableToClipboard(distribution.Tabla);
        }

        /// <summary>
        /// Texto del resumen para el archivo de salida.
        /// </summary>
        public class CsvContext {
            public MainForm owner;
            public string summaryText;

            public void LoadSummary() => summaryText = owner.CopyTableAsText(owner.distributionService.Resumen);
        }

        /// <summary>
        /// Texto de los parámetros o de la tabla de una distribución para el archivo de salida.
        /// </summary>
        public class DetailLoader {
            public CsvContext summaryHolder;
            public Distribucion distribution;

            public void LoadParameterSummary() => summaryHolder.summaryText = summaryHolder.owner.CopyTableAsText(distribution.Parametros);
            public void LoadTableSummary() => summaryHolder.summaryText = summaryHolder.owner.CopyTableAsText(distribution.Tabla);
        }
    }
}
