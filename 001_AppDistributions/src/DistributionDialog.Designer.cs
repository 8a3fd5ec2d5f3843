namespace App.Distributions {
        partial class DistributionDialog {

            #region Código generado por el Diseñador de Windows Forms

            /// <summary>
            /// Método necesario para admitir el Diseñador. No se puede modificar
            /// el contenido de este método con el editor de código.
            /// </summary>
            private void InitializeComponent() {
                this.elementsGroupBox = new System.Windows.Forms.GroupBox();
                this.newValueTextBox = new System.Windows.Forms.TextBox();
                this.addLabel = new System.Windows.Forms.Label();
                this.valuesListBox = new System.Windows.Forms.ListBox();
                this.acceptButton = new System.Windows.Forms.Button();
                this.parametersGroupBox = new System.Windows.Forms.GroupBox();
                this.maximumLabel = new System.Windows.Forms.Label();
                this.maximumNumeric = new System.Windows.Forms.NumericUpDown();
                this.precisionLabel = new System.Windows.Forms.Label();
                this.precisionNumeric = new System.Windows.Forms.NumericUpDown();
                this.minimumLabel = new System.Windows.Forms.Label();
                this.minimumNumeric = new System.Windows.Forms.NumericUpDown();
                this.maxDistributionsLabel = new System.Windows.Forms.Label();
                this.maxDistributionsNumeric = new System.Windows.Forms.NumericUpDown();
                this.tabControl = new System.Windows.Forms.TabControl();
                this.optionsTab = new System.Windows.Forms.TabPage();
                this.distributionsTab = new System.Windows.Forms.TabPage();
                this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
                this.distributionsGroupBox = new System.Windows.Forms.GroupBox();
                this.distributionsCheckedList = new System.Windows.Forms.CheckedListBox();
                this.cancelButton = new System.Windows.Forms.Button();
                this.PersistCheckBox = new System.Windows.Forms.CheckBox();
                this.elementsGroupBox.SuspendLayout();
                this.parametersGroupBox.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.maximumNumeric)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.precisionNumeric)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.maxDistributionsNumeric)).BeginInit();
                this.tabControl.SuspendLayout();
                this.optionsTab.SuspendLayout();
                this.distributionsTab.SuspendLayout();
                this.distributionsGroupBox.SuspendLayout();
                this.SuspendLayout();
                // 
                // groupBox1
                // 
                this.elementsGroupBox.Controls.Add(this.newValueTextBox);
                this.elementsGroupBox.Controls.Add(this.addLabel);
                this.elementsGroupBox.Controls.Add(this.valuesListBox);
                this.elementsGroupBox.Location = new System.Drawing.Point(6, 6);
                this.elementsGroupBox.Name = "groupBox1";
                this.elementsGroupBox.Size = new System.Drawing.Size(321, 165);
                this.elementsGroupBox.TabIndex = 4;
                this.elementsGroupBox.TabStop = false;
                this.elementsGroupBox.Text = "Elementos";
                // 
                // textBox1
                // 
                this.newValueTextBox.BackColor = System.Drawing.Color.White;
                this.newValueTextBox.Location = new System.Drawing.Point(237, 37);
                this.newValueTextBox.Name = "textBox1";
                this.newValueTextBox.Size = new System.Drawing.Size(72, 20);
                this.newValueTextBox.TabIndex = 2;
                this.newValueTextBox.Visible = false;
                this.newValueTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.newValueTextBox_KeyUp);
                // 
                // label1
                // 
                this.addLabel.AutoSize = true;
                this.addLabel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                this.addLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.addLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.addLabel.Location = new System.Drawing.Point(288, 19);
                this.addLabel.Name = "label1";
                this.addLabel.Size = new System.Drawing.Size(21, 15);
                this.addLabel.TabIndex = 1;
                this.addLabel.Text = "+";
                this.addLabel.Click += new System.EventHandler(this.addLabel_Click);
                // 
                // listBox1
                // 
                this.valuesListBox.FormattingEnabled = true;
                this.valuesListBox.Location = new System.Drawing.Point(6, 19);
                this.valuesListBox.Name = "listBox1";
                this.valuesListBox.Size = new System.Drawing.Size(305, 134);
                this.valuesListBox.TabIndex = 0;
                this.valuesListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.valuesListBox_KeyUp);
                // 
                // aceptar
                // 
                this.acceptButton.Location = new System.Drawing.Point(191, 336);
                this.acceptButton.Name = "aceptar";
                this.acceptButton.Size = new System.Drawing.Size(75, 23);
                this.acceptButton.TabIndex = 5;
                this.acceptButton.Text = "Aceptar";
                this.acceptButton.UseVisualStyleBackColor = true;
                this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
                // 
                // groupBoxParametros
                // 
                this.parametersGroupBox.Controls.Add(this.maximumLabel);
                this.parametersGroupBox.Controls.Add(this.maximumNumeric);
                this.parametersGroupBox.Controls.Add(this.precisionLabel);
                this.parametersGroupBox.Controls.Add(this.precisionNumeric);
                this.parametersGroupBox.Controls.Add(this.minimumLabel);
                this.parametersGroupBox.Controls.Add(this.minimumNumeric);
                this.parametersGroupBox.Controls.Add(this.maxDistributionsLabel);
                this.parametersGroupBox.Controls.Add(this.maxDistributionsNumeric);
                this.parametersGroupBox.Location = new System.Drawing.Point(6, 175);
                this.parametersGroupBox.Name = "groupBoxParametros";
                this.parametersGroupBox.Size = new System.Drawing.Size(321, 111);
                this.parametersGroupBox.TabIndex = 6;
                this.parametersGroupBox.TabStop = false;
                this.parametersGroupBox.Text = "Parámetros";
                // 
                // label8
                // 
                this.maximumLabel.AutoSize = true;
                this.maximumLabel.Location = new System.Drawing.Point(7, 64);
                this.maximumLabel.Name = "label8";
                this.maximumLabel.Size = new System.Drawing.Size(150, 13);
                this.maximumLabel.TabIndex = 7;
                this.maximumLabel.Text = "Tamaño del evento (máximo):";
                // 
                // numericMaximum
                // 
                this.maximumNumeric.DecimalPlaces = 8;
                this.maximumNumeric.Location = new System.Drawing.Point(194, 62);
                this.maximumNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.maximumNumeric.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            1376256});
                this.maximumNumeric.Name = "numericMaximum";
                this.maximumNumeric.Size = new System.Drawing.Size(120, 20);
                this.maximumNumeric.TabIndex = 2;
                this.maximumNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.maximumNumeric.Value = new decimal(new int[] {
            4,
            0,
            0,
            393216});
                // 
                // label4
                // 
                this.precisionLabel.AutoSize = true;
                this.precisionLabel.Location = new System.Drawing.Point(7, 87);
                this.precisionLabel.Name = "label4";
                this.precisionLabel.Size = new System.Drawing.Size(163, 13);
                this.precisionLabel.TabIndex = 5;
                this.precisionLabel.Text = "Precisión de caja:";
                // 
                // numericPrecision
                // 
                this.precisionNumeric.Location = new System.Drawing.Point(194, 85);
                this.precisionNumeric.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
                this.precisionNumeric.Name = "numericPrecision";
                this.precisionNumeric.Size = new System.Drawing.Size(120, 20);
                this.precisionNumeric.TabIndex = 3;
                this.precisionNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.precisionNumeric.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
                // 
                // label3
                // 
                this.minimumLabel.AutoSize = true;
                this.minimumLabel.Location = new System.Drawing.Point(7, 40);
                this.minimumLabel.Name = "label3";
                this.minimumLabel.Size = new System.Drawing.Size(146, 13);
                this.minimumLabel.TabIndex = 3;
                this.minimumLabel.Text = "Tamaño mínimo de densidad:";
                // 
                // numericMinimum
                // 
                this.minimumNumeric.DecimalPlaces = 8;
                this.minimumNumeric.Location = new System.Drawing.Point(194, 38);
                this.minimumNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            655360});
                this.minimumNumeric.Name = "numericMinimum";
                this.minimumNumeric.Size = new System.Drawing.Size(120, 20);
                this.minimumNumeric.TabIndex = 1;
                this.minimumNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.minimumNumeric.Value = new decimal(new int[] {
            3,
            0,
            0,
            196608});
                // 
                // label2
                // 
                this.maxDistributionsLabel.AutoSize = true;
                this.maxDistributionsLabel.Location = new System.Drawing.Point(6, 16);
                this.maxDistributionsLabel.Name = "label2";
                this.maxDistributionsLabel.Size = new System.Drawing.Size(56, 13);
                this.maxDistributionsLabel.TabIndex = 1;
                this.maxDistributionsLabel.Text = "Número de distribuciones máximo:";
                // 
                // maximoDistri
                // 
                this.maxDistributionsNumeric.Location = new System.Drawing.Point(193, 14);
                this.maxDistributionsNumeric.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
                this.maxDistributionsNumeric.Name = "maximoDistri";
                this.maxDistributionsNumeric.Size = new System.Drawing.Size(120, 20);
                this.maxDistributionsNumeric.TabIndex = 0;
                this.maxDistributionsNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.maxDistributionsNumeric.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
                // 
                // tabControl1
                // 
                this.tabControl.Controls.Add(this.optionsTab);
                this.tabControl.Controls.Add(this.distributionsTab);
                this.tabControl.Location = new System.Drawing.Point(12, 12);
                this.tabControl.Name = "tabControl1";
                this.tabControl.SelectedIndex = 0;
                this.tabControl.Size = new System.Drawing.Size(342, 318);
                this.tabControl.TabIndex = 7;
                // 
                // tabElementos
                // 
                this.optionsTab.Controls.Add(this.elementsGroupBox);
                this.optionsTab.Controls.Add(this.parametersGroupBox);
                this.optionsTab.Location = new System.Drawing.Point(4, 22);
                this.optionsTab.Name = "tabElementos";
                this.optionsTab.Padding = new System.Windows.Forms.Padding(3);
                this.optionsTab.Size = new System.Drawing.Size(334, 292);
                this.optionsTab.TabIndex = 0;
                this.optionsTab.Text = "Opciones";
                this.optionsTab.UseVisualStyleBackColor = true;
                // 
                // tabDistribuciones
                // 
                this.distributionsTab.Controls.Add(this.selectAllCheckBox);
                this.distributionsTab.Controls.Add(this.distributionsGroupBox);
                this.distributionsTab.Location = new System.Drawing.Point(4, 22);
                this.distributionsTab.Name = "tabDistribuciones";
                this.distributionsTab.Padding = new System.Windows.Forms.Padding(3);
                this.distributionsTab.Size = new System.Drawing.Size(334, 292);
                this.distributionsTab.TabIndex = 1;
                this.distributionsTab.Text = "Distribuciones";
                this.distributionsTab.UseVisualStyleBackColor = true;
                // 
                // checkSelecTodas
                // 
                this.selectAllCheckBox.AutoSize = true;
                this.selectAllCheckBox.Checked = true;
                this.selectAllCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                this.selectAllCheckBox.Location = new System.Drawing.Point(6, 269);
                this.selectAllCheckBox.Name = "checkSelecTodas";
                this.selectAllCheckBox.Size = new System.Drawing.Size(177, 17);
                this.selectAllCheckBox.TabIndex = 9;
                this.selectAllCheckBox.Text = "Seleccionar todas las distribuciones";
                this.selectAllCheckBox.UseVisualStyleBackColor = true;
                this.selectAllCheckBox.CheckStateChanged += new System.EventHandler(this.selectAllCheckBox_CheckStateChanged);
                // 
                // groupBox2
                // 
                this.distributionsGroupBox.Controls.Add(this.distributionsCheckedList);
                this.distributionsGroupBox.Location = new System.Drawing.Point(6, 6);
                this.distributionsGroupBox.Name = "groupBox2";
                this.distributionsGroupBox.Size = new System.Drawing.Size(322, 257);
                this.distributionsGroupBox.TabIndex = 1;
                this.distributionsGroupBox.TabStop = false;
                this.distributionsGroupBox.Text = "Distribuciones";
                // 
                // checkedListBox1
                // 
                this.distributionsCheckedList.CheckOnClick = true;
                this.distributionsCheckedList.FormattingEnabled = true;
                this.distributionsCheckedList.Location = new System.Drawing.Point(12, 20);
                this.distributionsCheckedList.Name = "checkedListBox1";
                this.distributionsCheckedList.Size = new System.Drawing.Size(304, 229);
                this.distributionsCheckedList.TabIndex = 0;
                // 
                // cancelar
                // 
                this.cancelButton.Location = new System.Drawing.Point(275, 336);
                this.cancelButton.Name = "cancelar";
                this.cancelButton.Size = new System.Drawing.Size(75, 23);
                this.cancelButton.TabIndex = 8;
                this.cancelButton.Text = "Cancelar";
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
                // 
                // checkNuevosNumeros
                // 
                this.PersistCheckBox.AutoSize = true;
                this.PersistCheckBox.Location = new System.Drawing.Point(16, 338);
                this.PersistCheckBox.Name = "checkNuevosNumeros";
                this.PersistCheckBox.Size = new System.Drawing.Size(131, 17);
                this.PersistCheckBox.TabIndex = 4;
                this.PersistCheckBox.Text = "Borrar números raros";
                this.PersistCheckBox.UseVisualStyleBackColor = true;
                // 
                // BaseFicheroTXTHistorias
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(362, 369);
                this.Controls.Add(this.PersistCheckBox);
                this.Controls.Add(this.cancelButton);
                this.Controls.Add(this.tabControl);
                this.Controls.Add(this.acceptButton);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "BaseFicheroTXTHistories";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "Configuración";
                this.Load += new System.EventHandler(this.DistributionDialog_Load);
                this.elementsGroupBox.ResumeLayout(false);
                this.elementsGroupBox.PerformLayout();
                this.parametersGroupBox.ResumeLayout(false);
                this.parametersGroupBox.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.maximumNumeric)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.precisionNumeric)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.maxDistributionsNumeric)).EndInit();
                this.tabControl.ResumeLayout(false);
                this.optionsTab.ResumeLayout(false);
                this.distributionsTab.ResumeLayout(false);
                this.distributionsTab.PerformLayout();
                this.distributionsGroupBox.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

        }
    }
