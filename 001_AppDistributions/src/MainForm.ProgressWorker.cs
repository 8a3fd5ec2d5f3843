namespace App.Distributions {
    using System.Threading;
    using System.Windows.Forms;
    using Brisato;

    public partial class MainForm : Form {
        void RefreshDisplay() => BindResults();
        void ApplyStatus() => RefreshGrids();
        void RedrawView() => BindResults();
        void ClearWorkerFlag() => worker.keepRunning = false;
        void ShowSummary() => CopyTableToClipboard(distributionService.Resumen);

        /// <summary>
        /// Avanza la barra de progreso mientras se realiza el cálculo.
        /// </summary>
        public class CalculationWorker {
            public MainForm owner;
            public bool keepRunning;
            public string statusText;
            public string resultMessage;
            internal string pendingPath;
            public AplicaDistribucionF applier;

            public CalculationWorker(MainForm p) {
                owner = p;
                keepRunning = false;
            }

            void RunProgressCycle() {
                owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 100));
                Thread.Sleep(300);
                resultMessage = StringDecoder.Decode("");
                owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 0));
                owner.Invoke(new MethodInvoker(() => owner.Enabled = true));
            }

            public void RunWorkflow() {
                owner.Invoke(new MethodInvoker(() => owner.Enabled = false));

                while (keepRunning) {
                    owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 0));
                    if (!keepRunning) {
                        RunProgressCycle();
                        return;
                    }

                    Thread.Sleep(500);
                    owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 30));
                    if (!keepRunning) {
                        RunProgressCycle();
                        return;
                    }

                    Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 60));
                    if (!keepRunning) {
                        RunProgressCycle();
                        return;
                    }

                    Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 90));
                    if (!keepRunning) {
                        RunProgressCycle();
                        return;
                    }

                    Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 100));
                    if (!keepRunning) {
                        RunProgressCycle();
                        return;
                    }

                    Thread.Sleep(700);
                }

                owner.Invoke(new MethodInvoker(() => owner.ProgressBar.Value = 0));
                owner.Invoke(new MethodInvoker(() => owner.Enabled = true));
            }
        }
    }
}
