/*
 * Handles the form's closing, loading and Start click. On closing, if the record at
 * Startup.RetryCount has nb set, the user gets a Yes/No/Cancel prompt: Yes calls LoadLayers and
 * waits for BackgroundThread to finish, No closes straight away, and Cancel keeps the form open.
 * Start sets Exporter.IsBusy and then starts two threads, one for the exporter's worker loop and
 * one for its shapefile build.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
namespace MapEditor {
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void OnFormClosing(object c,FormClosingEventArgs s) {
			if (Startup.Records.Count<1) {
            return;
}
			// RetryCount is used as an index into Records, so a negative value skips the prompt.
			if (!(Startup.RetryCount>=0)) {
            return;
}
			if (Startup.Records[Startup.RetryCount].nb) {
            try {
                DialogResult result=
				MessageBox.Show(TextResources.cfy("EĚ־ŀμʺkκôőhίŅ˹ÝηɄˢȡ˺ȚŎ̟ņǸӏŗʦřǢμŜh"),TextResources.cfy("ƗŐβʒʼʷ˳˽ȿẼˠ"),MessageBoxButtons.YesNoCancel);
                if (result==DialogResult.Yes) {
                LoadLayers();
                // The form is disabled first so that it takes no input while the loops below wait
                // for BackgroundThread to stop.
                Enabled=false;
                while (BackgroundThread.IsAlive) {
        }
                while (BackgroundThread.ThreadState==System.Threading.ThreadState.Running) {
        }
            }
            else if (result==DialogResult.No) {}
            else {
                // Setting Cancel stops the close, so the form stays open.
                s.Cancel=true;
            }
            } catch {
			MessageBox.Show(TextResources.cfy("˩ÁĲɲʦǸˈŲʀ'͖3Υgɦnŷπǒ^Ŋ̑ņ"));
			}
		} }
		private void OnFormLoad(object c,System.EventArgs s) {
			if (mapHost==null) {
				return;
}
			if (!mapHost.Visible) {
				return;
}
			mapHost.MaximizeBox=true;
		}
		private void OnStartClick(object c,System.EventArgs s) {
					try {
		// IsBusy is set before either thread starts.
		Exporter.IsBusy=true;
			Thread workerThread=new Thread(new ThreadStart(Exporter.RunWorkerLoop));
			Thread shapefileThread=new Thread(new ThreadStart(Exporter.BuildShapefile));
			workerThread.Start();
			shapefileThread.Start();
			} catch {
			MessageBox.Show(TextResources.cfy("ČйёўÒЕщΓɱĲʯ̀ř˽ǅăʪỗʛřΒMƥŵ\\ຂLAľɆҩӁ˙лÚ̚ʮӂНực"));
			}
		}
	private void OnEmptyClick(object c,System.EventArgs s) {
	}
	}
}
