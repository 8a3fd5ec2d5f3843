/*
 * Animates the owner form's export progress bar for as long as Stopped stays true, keeping the
 * form disabled meanwhile. RunProgressSequence steps the bar through 0, 30, 60, 90 and 100 with
 * short sleeps and checks the flag before every step. When another thread clears the flag, the
 * sequence ends through CompleteProgress, which shows a full bar briefly, resets it and re-enables
 * the form. Every control change goes through owner.Invoke.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MapEditor
{
	public class ProgressController
    {
        public HydrographForm owner;
    		/// <summary>
    		/// True keeps the animation cycling and false makes it finish at the next check. It is
    		/// read between steps, so a change takes effect after at most one sleep.
    		/// </summary>
    		public bool Stopped;
    		public string Title;
        public string Message;
        internal string Status;
        public Brisato.AplicaDistribucionF Distribution;
        public ProgressController(HydrographForm sender)
		{
            owner = sender;
			Stopped = false;
		}


        /// <summary>
        /// The 300 ms pause keeps the full bar visible before it resets to zero.
        /// </summary>
        void CompleteProgress()
        {
            owner.Invoke(new MethodInvoker(SetProgressFull));
            System.Threading.Thread.Sleep(300);
            Message = Localizer.cfy(string.Empty);
            owner.Invoke(new MethodInvoker(ResetProgressBar));
            owner.Invoke(new MethodInvoker(EnableOwner));
        }

        public void RunProgressSequence()
        {
            owner.Invoke(new MethodInvoker(DisableOwner));
            // If the flag is already false on entry, the loop is skipped and only the clearing and
            // re-enabling steps at the end run.
            while (Stopped)
            {
                owner.Invoke(new MethodInvoker(SetProgressZero));
                if (Stopped)
                {
                    System.Threading.Thread.Sleep(500);
                    owner.Invoke(new MethodInvoker(SetProgressThirty));
                }
                else
                {
                    CompleteProgress();
                    return;
                }
                if (Stopped)
                {
                    System.Threading.Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(SetProgressSixty));
                }
                else
                {
                    CompleteProgress();
                    return;
                }
                if (Stopped)
                {
                    System.Threading.Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(SetProgressNinety));
                }
                else
                {
                    CompleteProgress();
                    return;
                }
                if (Stopped)
                {
                    System.Threading.Thread.Sleep(300);
                    owner.Invoke(new MethodInvoker(SetProgressHundred));
                }
                else
                {
                    CompleteProgress();
                    return;
                }
                // After reaching 100 the flag is checked once more. If it is still true, the bar
                // waits 700 ms and the cycle restarts at 0.
                if (!Stopped)
                {
                    CompleteProgress();
                    return;
                }

                System.Threading.Thread.Sleep(700);
            }
            // Reached only when the while condition itself fails; every in-loop exit returns
            // through CompleteProgress.
            owner.Invoke(new MethodInvoker(ClearProgress));
            owner.Invoke(new MethodInvoker(ReenableOwner));
        }

        void SetProgressFull() =>  owner.ExportProgressBar.Value = 100;

        void ResetProgressBar() =>  owner.ExportProgressBar.Value = 0;

        void EnableOwner() =>  owner.Enabled = true;

        void DisableOwner() =>  owner.Enabled = false;

        void SetProgressZero() =>  owner.ExportProgressBar.Value = 0;

        void SetProgressThirty() =>  owner.ExportProgressBar.Value = 30;

        void SetProgressSixty() =>  owner.ExportProgressBar.Value = 60;

        void SetProgressNinety() =>  owner.ExportProgressBar.Value = 90;

        void SetProgressHundred() =>  owner.ExportProgressBar.Value = 100;

        void ClearProgress() =>  owner.ExportProgressBar.Value = 0;

        void ReenableOwner() =>  owner.Enabled = true;
    }
}
