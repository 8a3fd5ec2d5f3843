using System.Windows.Forms;

namespace Brisato
{
    /// <summary>
    /// Lista de errores de los ajustes (AplicaDistribucionF.ShowErrores llena textBox1)
    /// </summary>
    public class ErroresF : Form
    {
        public TextBox textBox1;

        public ErroresF()
        {
            textBox1 = new TextBox();
            SuspendLayout();
            textBox1.Dock = DockStyle.Fill;
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Both;
            ClientSize = new System.Drawing.Size(400, 300);
            Controls.Add(textBox1);
            Name = "ErroresF";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
