/*
 * Lets the user pick two layers of the selected map and stores their indices in the current
 * Startup record. On Load, when the record's nb flag is set, both lists get every layer name in
 * list order, so a list index equals a layer index, and the saved mo and mp indices are
 * preselected; otherwise the dialog cancels. Accept writes the choices back as mo and mp and
 * copies the first chosen layer's center into mw.Centroide.
 */
using selroria;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapEditor
{
    public class MapLayerSelectForm : Form
    {
        private IContainer components = null;

        public MapaF Map;

        public ComboBox firstLayerBox;

        public Label firstLabel;

        public Label secondLabel;

        public ComboBox secondLayerBox;

        private Button acceptButton;

        public MapLayerSelectForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// If a saved index is null or out of range, the inner catch only shows a message. A
        /// selection already applied before the failure stays. Any other failure, such as a null
        /// map, shows a message and cancels.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                bool nb = Startup.Records[Startup.RetryCount].nb;
                if (nb)
                {
                    using (List<selroria.MapaF.MapLayer>.Enumerator enumerator = this.Map.SelectedMap.Layers.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            MapaF.MapLayer current = enumerator.Current;
                            this.secondLayerBox.Items.Add(current.Name);
                            this.firstLayerBox.Items.Add(current.Name);
                        }
                    }
                    // With no layers, any SelectedIndex other than -1 would throw, so saved
                    // indices are applied only when at least one layer exists.
                    bool count = this.Map.SelectedMap.Layers.Count > 0;
                    if (count)
                    {
                        try
                        {
                            this.firstLayerBox.SelectedIndex = Startup.Records[Startup.RetryCount].mo.Value;
                            this.secondLayerBox.SelectedIndex = Startup.Records[Startup.RetryCount].mp.Value;
                        }
                        catch
                        {
                            MessageBox.Show(Localizer.cfy(""));
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Localizer.cfy(""));
                    base.DialogResult = DialogResult.Cancel;
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy(""));
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void OnAcceptClick(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is chosen. Indexing Layers with -1 then throws
                // and the catch returns Cancel, but mo and mp have already been set to -1.
                Startup.Records[Startup.RetryCount].mo = this.firstLayerBox.SelectedIndex;
                Startup.Records[Startup.RetryCount].mp = this.secondLayerBox.SelectedIndex;
                // Example: choosing the third entry in the first list stores mo = 2 and copies
                // Layers[2].Center into the centroid.
                Startup.Records[Startup.RetryCount].mw.Centroide.X = this.Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].mo.Value].Center.X;
                Startup.Records[Startup.RetryCount].mw.Centroide.Y = this.Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].mo.Value].Center.Y;
                base.DialogResult = DialogResult.OK;
            }
            catch
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.firstLayerBox = new ComboBox();
            this.firstLabel = new Label();
            this.secondLabel = new Label();
            this.secondLayerBox = new ComboBox();
            this.acceptButton = new Button();
            base.SuspendLayout();
            this.firstLayerBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstLayerBox.FormattingEnabled = true;
            this.firstLayerBox.Location = new Point(76, 6);
            this.firstLayerBox.Name = Localizer.cfy("");
            this.firstLayerBox.Size = new Size(154, 21);
            this.firstLayerBox.TabIndex = 12;
            this.firstLabel.AutoSize = true;
            this.firstLabel.Location = new Point(12, 9);
            this.firstLabel.Name = Localizer.cfy("");
            this.firstLabel.Size = new Size(44, 13);
            this.firstLabel.TabIndex = 13;
            this.firstLabel.Text = Localizer.cfy("");
            this.secondLabel.AutoSize = true;
            this.secondLabel.Location = new Point(12, 36);
            this.secondLabel.Name = Localizer.cfy("");
            this.secondLabel.Size = new Size(59, 13);
            this.secondLabel.TabIndex = 15;
            this.secondLabel.Text = Localizer.cfy("");
            this.secondLayerBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondLayerBox.FormattingEnabled = true;
            this.secondLayerBox.Location = new Point(76, 33);
            this.secondLayerBox.Name = Localizer.cfy("");
            this.secondLayerBox.Size = new Size(154, 21);
            this.secondLayerBox.TabIndex = 14;
            this.acceptButton.Location = new Point(155, 60);
            this.acceptButton.Name = Localizer.cfy("");
            this.acceptButton.Size = new Size(75, 23);
            this.acceptButton.TabIndex = 16;
            this.acceptButton.Text = Localizer.cfy("");
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += this.OnAcceptClick;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(243, 94);
            base.Controls.Add(this.acceptButton);
            base.Controls.Add(this.secondLabel);
            base.Controls.Add(this.secondLayerBox);
            base.Controls.Add(this.firstLabel);
            base.Controls.Add(this.firstLayerBox);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = Localizer.cfy("");
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = Localizer.cfy("");
            base.Load += this.OnFormLoad;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
