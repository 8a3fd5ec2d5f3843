/*
 * Runs the hydrograph calculation once per return period, making every tree, chart and button
 * change through form.Invoke with small parameterless helpers so the loop can run off the UI
 * thread. SimulationJob.RunSimulation drives the loop. StepState carries the current period index
 * and builds each hyetograph, NodeInsertContext adds that period's result node, and RunParameters
 * holds the constants read on every pass. The form's result lists are replaced at the start of a
 * run and appended to in step, so matching indexes in Hydrographs, Transits and HydrographSet
 * refer to the same period. The export and clipboard helper classes keep the state that a later
 * save or copy reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MapEditor
{
	public partial class HydrographForm : Form
	{
        private enum Phase { Idle, Loading, Running, Finished }
        /// <summary>
        /// Each of these one-line helpers acts on the tree's first root node and is passed to
        /// Invoke as a MethodInvoker, so the change runs on the UI thread even when the caller is
        /// the simulation thread.
        /// </summary>
        void ClearRootNodes() =>  resultsTree.Nodes[0].Nodes.Clear();
        void RemoveFirstRootNode() =>  resultsTree.Nodes[0].Nodes.RemoveAt(0);

        void ResetView() =>  BuildIdfCurve();

        void ClearRootNodesBeforeRun() =>  resultsTree.Nodes[0].Nodes.Clear();

        void InsertLoadingNode() =>  resultsTree.Nodes[0].Nodes.Insert(0, Localizer.cfy(string.Empty));

        void InsertWaitingNode() =>  resultsTree.Nodes[0].Nodes.Insert(0, Localizer.cfy(string.Empty));

        void ClearNodesAfterRun() =>  resultsTree.Nodes[0].Nodes.Clear();

        void ExpandAllNodes() =>  resultsTree.Nodes[0].ExpandAll();

        void EnableStartButton() =>  LoadStationsButton.Enabled = true;

        void ExpandResults() =>  resultsTree.Nodes[0].ExpandAll();

        void ClearNodesOnError() =>  resultsTree.Nodes[0].Nodes.Clear();

        void ExpandErrorNodes() =>  resultsTree.Nodes[0].ExpandAll();

        void ClearNodesAtStart() =>  resultsTree.Nodes[0].Nodes.Clear();

        void ClearNodesOnCancel() =>  resultsTree.Nodes[0].Nodes.Clear();

        void InsertNodeOnCancel() =>  resultsTree.Nodes[0].Nodes.Insert(0, Localizer.cfy(string.Empty));

        void InsertNodeOnStop() =>  resultsTree.Nodes[0].Nodes.Insert(0, Localizer.cfy(string.Empty));

        /// <summary>
        /// Static delegate slots and a single shared instance whose methods can fill them.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            public static Func<Brisato.Serie, bool> IsTypeEightFilter;
            public static Func<Brisato.Serie, bool> IsTypeNineFilter;
            public static Func<double, bool> IsNonNegativeDelegate;
            public static Func<double, double> IdentityDelegate;
            public static Func<double, bool> IsNonNegativeSampleDelegate;
            public static Func<double, double> IdentitySampleDelegate;
            public static MethodInvoker ClipboardClearAction;
            public static MethodInvoker ClipboardClearSecondAction;
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Matches a hyetograph-type series whose parametro is still the default value.
            /// </summary>
            internal bool IsTypeEightWithoutParameter(Brisato.Serie serie)
            {
                return serie.parametro == default(Brisato.Parametro) && serie.TipoS == Brisato.Tipo.Hietograma;
            }

            internal bool IsTypeNineWithoutParameter(Brisato.Serie serie)
            {
                return serie.parametro == default(Brisato.Parametro) && serie.TipoS == Brisato.Tipo.Hidrograma;
            }

            internal bool IsNonNegative(double value) => value >= 0d;

            internal double Identity(double value) => value;

            internal bool IsNonNegativeSample(double value) => value >= 0d;

            internal double IdentitySample(double value) => value;

            internal void ClearClipboard() => Clipboard.Clear();

            internal void ClearClipboardAgain() => Clipboard.Clear();
        }

        /// <summary>
        /// Values fixed for a whole run. Step is passed to divide, to the hydrograph constructor
        /// and to the transit alike. TransitLimit is used only when a transit is computed.
        /// </summary>
        private sealed class RunParameters
        {
            /// <summary>
            /// When true, each built hyetograph is divided by Step before the hydrograph is created
            /// from it.
            /// </summary>
            public bool RequiresDivision;
            public double Step;
            public double FirstValue;
            public double SecondValue;
            public double ThirdValue;
            public double FourthValue;
            public double FifthValue;
            public double TransitLimit;
            public HydrographForm Owner;
        }

        private sealed class SimulationJob
        {
            public double Scale;
            public int Count;
            public RunParameters Parameters;

            /// <summary>
            /// Every control change goes through form.Invoke, but form fields such as IsBusy, the
            /// result lists and the current hydrograph are written directly from the calling
            /// thread. Any exception ends the run in the catch block.
            /// </summary>
            internal void RunSimulation()
            {
                try
                {
                    HydrographForm form = Parameters.Owner;
                    StepState step = new StepState();
                    step.Worker = this;

                    // Removes one node per Invoke and rereads the count each pass, so the loop
                    // ends only once the root has no children.
                    while (form.resultsTree.Nodes[0].Nodes.Count > 0)
                    {
                        form.Invoke(new MethodInvoker(form.RemoveFirstRootNode));
                    }

                    form.IsCalculating = form.ExportToExcelCheckBox.Checked;
                    form.Invoke(new MethodInvoker(form.ResetView));
                    // The return periods of the record chosen by Startup.RetryCount set the number
                    // of passes. An empty list skips the loop and goes straight to the completion
                    // steps.
                    form.ReturnPeriods = Startup.Records[Startup.RetryCount].ng;
                    step.Index = 0;
                    form.Invoke(new MethodInvoker(form.ClearRootNodesBeforeRun));

                    // Both branches put a placeholder at position 0, which stays first because
                    // result nodes are inserted after it.
                    if (form.IdfCurve.modalidad == default(belvito.IdfModel.Modalidad))
                    {
                        form.Invoke(new MethodInvoker(form.InsertLoadingNode));
                    }
                    else
                    {
                        form.Invoke(new MethodInvoker(form.InsertWaitingNode));
                    }

                    // New lists on every run, so results from an earlier run are dropped rather
                    // than appended to.
                    form.Hyetographs = new List<belvito.hietograma>();
                    form.Hydrographs = new List<belvito.hidrograma>();
                    form.HydrographSet = new List<belvito.hidrograma>();
                    form.Transits = new List<belvito.Transito>();

                    while (step.Index < form.ReturnPeriods.Count)
                    {
                        NodeInsertContext context = new NodeInsertContext();
                        context.Step = step;

                        // The delegate is created once and reused on every pass. CallUpdate reads
                        // Index when it runs, so the same delegate builds the hyetograph for
                        // whichever period is current.
                        if (context.Step.InvokeDelegate == null)
                        {
                            context.Step.InvokeDelegate = new MethodInvoker(context.Step.CallUpdate);
                        }
                        // Invoke waits for the build to finish, so the steps below read the
                        // hyetograph produced for this period.
                        form.Invoke(context.Step.InvokeDelegate);

                        if (Parameters.RequiresDivision)
                        {
                            form.CurrentHyetograph.divide(Parameters.Step);
                        }

                        form.CurrentHydrograph = new belvito.hidrograma(form.HydrographType, 1, form.CurrentHyetograph,
                            Parameters.FirstValue, Parameters.SecondValue, Parameters.ThirdValue, Parameters.FourthValue,
                            Parameters.Step, Parameters.FifthValue, 0.63947885);
                        form.Hydrographs.Add(form.CurrentHydrograph);

                        // The checkbox is read on each pass. When it is checked, the new
                        // hydrograph is routed through the volume-elevation curve and spillways.
                        if (form.LogScaleCheckBox.Checked)
                        {
                            form.Transits.Add(new belvito.Transito(default(belvito.Transito.metodo), form.CurrentHydrograph,
                                form.VolumeElevationCurve, form.Spillways, Parameters.Step, Parameters.TransitLimit, true));

                            // A failed transit stops the whole run: results and tree are cleared,
                            // both flags are reset, and the message ends with the failing return
                            // period.
                            if (!form.Transits[form.Transits.Count - 1].isok)
                            {
                                form.ClearResults();
                                form.Invoke(new MethodInvoker(form.ClearNodesAfterRun));
                                form.Invoke(new MethodInvoker(form.ExpandAllNodes));
                                form.IsBusy = false;
                                form.MainWindow.Stopped = false;
                                MessageBox.Show(Localizer.cfy(string.Empty) + form.ReturnPeriods[context.Step.Index].ToString());
                                return;
                            }

                            // Indexing by Step.Index lines up with Transits only while a transit
                            // has been added for every earlier period.
                            form.HydrographSet.Add(new belvito.hidrograma());
                            form.HydrographSet[context.Step.Index].Gasto = form.Transits[context.Step.Index].gastos_transitados;
                            form.HydrographSet[context.Step.Index].tiempo = form.Transits[context.Step.Index].tiempos;
                        }

                        // The node is labelled with the return period and gets two fixed children,
                        // plus one child per spillway once any transit exists.
                        context.Node = new TreeNode(form.ReturnPeriods[context.Step.Index].ToString());
                        context.Node.Nodes.Add(Localizer.cfy(string.Empty));
                        context.Node.Nodes.Add(Localizer.cfy(string.Empty));

                        // Counts transits across the whole run, not only the transit for this
                        // period.
                        if (form.Transits.Count > 0)
                        {
                            foreach (belvito.vertedor spillway in form.Spillways)
                            {
                                context.Node.Nodes.Add(spillway.nombre);
                            }
                        }

                        form.Invoke(new MethodInvoker(context.InsertNode));
                        context.Step.Index = context.Step.Index + 1;

                        // Rebuilt on every pass as a new list that holds the same spillway
                        // objects.
                        form.SecondarySpillways = new List<belvito.vertedor>();
                        foreach (belvito.vertedor spillway in form.Spillways)
                        {
                            form.SecondarySpillways.Add(spillway);
                        }
                    }

                    // Only a completed loop sets IsBusy to true; both failure paths set it to
                    // false.
                    form.Invoke(new MethodInvoker(form.EnableStartButton));
                    form.Invoke(new MethodInvoker(form.ExpandResults));
                    form.IsBusy = true;
                    form.MainWindow.Stopped = false;
                }
                catch
                {
                    HydrographForm form = Parameters.Owner;
                    form.ClearResults();
                    form.Invoke(new MethodInvoker(form.ClearNodesOnError));
                    form.Invoke(new MethodInvoker(form.ExpandErrorNodes));
                    form.IsBusy = false;
                    form.MainWindow.Stopped = false;
                    MessageBox.Show(Localizer.cfy(string.Empty));
                }
            }
        }

        /// <summary>
        /// Shared between the loop and the Invoke delegate. Index is the position in ReturnPeriods
        /// of the period being processed.
        /// </summary>
        private sealed class StepState
        {
            public int Index;
            public SimulationJob Worker;
            public MethodInvoker InvokeDelegate;

            internal void CallUpdate() =>
                Worker.Parameters.Owner.BuildHyetograph(Worker.Parameters.Owner.ReturnPeriods[Index], Worker.Scale, Worker.Count);
        }

        /// <summary>
        /// Created fresh for each period, and its Node is fully built before InsertNode is invoked.
        /// </summary>
        private sealed class NodeInsertContext
        {
            public TreeNode Node;
            public StepState Step;

            /// <summary>
            /// The offset of one skips the placeholder at position 0. For periods [2, 10, 100], the
            /// result nodes land at positions 1, 2 and 3 in order.
            /// </summary>
            internal void InsertNode() =>
                Step.Worker.Parameters.Owner.resultsTree.Nodes[0].Nodes.Insert(Step.Index + 1, Node);
        }

        private sealed class ExportContext
        {
            public HydrographForm Owner;
            public SaveFileDialog SaveDialog;
        }

        /// <summary>
        /// Path picks the export kind. One key writes an Excel file and the other a report, both to
        /// the dialog's chosen file name. Any other value writes nothing.
        /// </summary>
        private sealed class SaveResultsAction
        {
            public string Path;
            public ExportContext Context;

            internal void SaveResults()
            {
                if (Path == Localizer.cfy("*ŻɮͲ"))
                {
                    Context.Owner.ExportToExcel(Context.SaveDialog.FileName);
                }
                if (Path == Localizer.cfy("*ŷɺ͵"))
                {
                    Context.Owner.SaveReport(Context.SaveDialog.FileName);
                }
                // Restores the cursor whichever branch ran, including when neither did.
                Context.Owner.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each copy method places the Builder's text, as it stands at call time, on the clipboard.
        /// </summary>
        private sealed class ClipboardContext
        {
            public StringBuilder Builder;
            public MethodInvoker CopyAction;

            internal void CopyText() => Clipboard.SetText(Builder.ToString());

            internal void CopySummary() => Clipboard.SetText(Builder.ToString());

            internal void CopyDetails() => Clipboard.SetText(Builder.ToString());

            internal void CopyReport() => Clipboard.SetText(Builder.ToString());

            internal void CopyAll() => Clipboard.SetText(Builder.ToString());
        }
    }
}
