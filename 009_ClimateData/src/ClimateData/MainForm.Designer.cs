namespace ClimateData
{
    partial class MainForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.Windows.Forms.ImageList statusImages = new System.Windows.Forms.ImageList();
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("basesclimatologicas.buscar.DirListHist", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.group_basedatos = new System.Windows.Forms.GroupBox();
            this.listViewBasedeDatos = new System.Windows.Forms.ListView();
            this.columnDescargar = new System.Windows.Forms.ColumnHeader();
            this.columnSitioHistorico = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.button_instalar = new System.Windows.Forms.Button();
            this.button_cerrar = new System.Windows.Forms.Button();
            this.label_mensaje = new System.Windows.Forms.Label();
            this.checkBoxSeleccionarTodos = new System.Windows.Forms.CheckBox();
            this.group_basedatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_basedatos
            // 
            this.group_basedatos.Controls.Add(this.listViewBasedeDatos);
            this.group_basedatos.Location = new System.Drawing.Point(8, 10);
            this.group_basedatos.Name = "group_basedatos";
            this.group_basedatos.Size = new System.Drawing.Size(500, 363);
            this.group_basedatos.TabIndex = 1;
            this.group_basedatos.TabStop = false;
            this.group_basedatos.Text = "Bases de Datos";
            // 
            // listViewBasedeDatos
            // 
            this.listViewBasedeDatos.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewBasedeDatos.AllowColumnReorder = true;
            this.listViewBasedeDatos.CheckBoxes = true;
            this.listViewBasedeDatos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDescargar,
            this.columnSitioHistorico,
            this.columnVersion});
            this.listViewBasedeDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBasedeDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewBasedeDatos.FullRowSelect = true;
            this.listViewBasedeDatos.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            this.listViewBasedeDatos.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.listViewBasedeDatos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewBasedeDatos.HideSelection = false;
            this.listViewBasedeDatos.LabelWrap = false;
            this.listViewBasedeDatos.Location = new System.Drawing.Point(3, 16);
            this.listViewBasedeDatos.MultiSelect = false;
            this.listViewBasedeDatos.Name = "listViewBasedeDatos";
            this.listViewBasedeDatos.ShowGroups = false;
            this.listViewBasedeDatos.Size = new System.Drawing.Size(494, 344);
            this.listViewBasedeDatos.TabIndex = 27;
            this.listViewBasedeDatos.UseCompatibleStateImageBehavior = false;
            this.listViewBasedeDatos.View = System.Windows.Forms.View.Details;
            // 
            // columnDescargar
            // 
            this.columnDescargar.Text = "Nombre Fuente";
            this.columnDescargar.Width = 150;
            // 
            // columnSitioHistorico
            // 
            this.columnSitioHistorico.Text = "Estado";
            this.columnSitioHistorico.Width = 210;
            // 
            // columnVersion
            // 
            this.columnVersion.Text = "Version BD";
            this.columnVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnVersion.Width = 130;
            // 
            // button_instalar
            // 
            this.button_instalar.Location = new System.Drawing.Point(349, 388);
            this.button_instalar.Name = "button_instalar";
            this.button_instalar.Size = new System.Drawing.Size(75, 23);
            this.button_instalar.TabIndex = 2;
            this.button_instalar.Text = "Instalar";
            this.button_instalar.UseVisualStyleBackColor = true;
            this.button_instalar.Click += new System.EventHandler(this.button_instalar_Click);
            // 
            // button_cerrar
            // 
            this.button_cerrar.Location = new System.Drawing.Point(430, 388);
            this.button_cerrar.Name = "button_cerrar";
            this.button_cerrar.Size = new System.Drawing.Size(75, 23);
            this.button_cerrar.TabIndex = 3;
            this.button_cerrar.Text = "Cerrar";
            this.button_cerrar.UseVisualStyleBackColor = true;
            this.button_cerrar.Click += new System.EventHandler(this.button_cerrar_Click);
            // 
            // label_mensaje
            // 
            this.label_mensaje.AutoSize = true;
            this.label_mensaje.Location = new System.Drawing.Point(5, 399);
            this.label_mensaje.Name = "label_mensaje";
            this.label_mensaje.Size = new System.Drawing.Size(43, 13);
            this.label_mensaje.TabIndex = 4;
            this.label_mensaje.Text = "Estado:";
            // 
            // checkBoxSeleccionarTodos
            // 
            this.checkBoxSeleccionarTodos.AutoSize = true;
            this.checkBoxSeleccionarTodos.Location = new System.Drawing.Point(8, 379);
            this.checkBoxSeleccionarTodos.Name = "checkBoxSeleccionarTodos";
            this.checkBoxSeleccionarTodos.Size = new System.Drawing.Size(161, 17);
            this.checkBoxSeleccionarTodos.TabIndex = 5;
            this.checkBoxSeleccionarTodos.Text = "Seleccionar todas las bases";
            this.checkBoxSeleccionarTodos.UseVisualStyleBackColor = true;
            this.checkBoxSeleccionarTodos.CheckedChanged += new System.EventHandler(this.checkBoxSeleccionarTodos_CheckedChanged);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(517, 417);
            this.Controls.Add(this.checkBoxSeleccionarTodos);
            this.Controls.Add(this.label_mensaje);
            this.Controls.Add(this.button_cerrar);
            this.Controls.Add(this.button_instalar);
            this.Controls.Add(this.group_basedatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installador de base de datos";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.group_basedatos.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox group_basedatos;
        private System.Windows.Forms.Button button_instalar;
        private System.Windows.Forms.Button button_cerrar;
        private System.Windows.Forms.Label label_mensaje;
        private System.Windows.Forms.ListView listViewBasedeDatos;
        private System.Windows.Forms.ColumnHeader columnDescargar;
        private System.Windows.Forms.ColumnHeader columnSitioHistorico;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.CheckBox checkBoxSeleccionarTodos;
    }
}
