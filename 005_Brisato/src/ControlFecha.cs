/*
 * Lays out a label on the left and a short-format date picker docked right, and exposes the
 * caption and the date as plain values. Dates go in and out as doubles converted by Funciones, or
 * as year, month and day integers. The texto property updates both LbTexto and the label, while
 * SetTexto updates only the label, so the two can differ.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MathLib;


namespace Brisato
{
    public class ControlFecha:UserControl
    {
       public string LbTexto;
       private DateTimePicker dtpFEmision;
       private Label lbPrecipitacion;
      
        #region :: CSDesigner properties upgrade preserv functions ::
        [Category("Texto")]
        public string texto
        {
            get
            {   
                return this.LbTexto;
            }
            
            set
            {
                this.LbTexto = value;
                this.lbPrecipitacion.Text = LbTexto;
            }
            
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ControlFecha()
        {
            InitializeComponent();
        }
        public string GetTexto()
        {
            return lbPrecipitacion.Text;
        }
        public void SetTexto(string i)
        {
            lbPrecipitacion.Text = i;
        }

        /// <summary>
        /// The picker's year, month and day are passed to Funciones.ToFechaPr; the time of day is
        /// dropped.
        /// </summary>
        public double GetFecha()
        {
            return  Funciones.ToFechaPr(dtpFEmision.Value.Year, dtpFEmision.Value.Month, dtpFEmision.Value.Day);
        }
        /// <summary>
        /// Arguments follow the DateTime constructor: i is the year, k the month, n the day.
        /// </summary>
        public void SetFecha(int i,int k,int n)
        {
            DateTime re = new DateTime(i, k, n);
            dtpFEmision.Value = re;

        }
        /// <summary>
        /// The text from FechaSistemToStandard is split on '/' and read as year, month/year or
        /// day/month/year; missing parts default to day 1 and month 1, so "15/03/1998" gives 15
        /// March 1998 and a lone "1998" gives 1 January 1998.
        /// </summary>
        public void SetFecha(double i)
        {
            string a = Funciones.FechaSistemToStandard(i);
            string[] b = a.Split('/');
            int dia=1, mes=1, ano=0;
            if (b.Length == 1)
            {
                ano = Convert.ToInt32(b[0]);
            }
            if (b.Length == 2)
            {
                mes = Convert.ToInt32(b[0]);
                ano = Convert.ToInt32(b[1]);
            }
            if (b.Length == 3)
            {
                dia = Convert.ToInt32(b[0]);
                mes = Convert.ToInt32(b[1]);
                ano = Convert.ToInt32(b[2]);
            }
            // If the text has more than three parts, ano stays 0, and DateTime rejects year 0 with
            // ArgumentOutOfRangeException.
            DateTime re = new DateTime(ano, mes, dia);
           dtpFEmision.Value = re;
        }

        private void InitializeComponent()
        {
            this.dtpFEmision = new System.Windows.Forms.DateTimePicker();
            this.lbPrecipitacion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpFEmision
            // 
            this.dtpFEmision.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtpFEmision.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFEmision.Location = new System.Drawing.Point(115, 0);
            this.dtpFEmision.Name = "dtpFEmision";
            this.dtpFEmision.Size = new System.Drawing.Size(83, 20);
            this.dtpFEmision.TabIndex = 2;
            // 
            // lbPrecipitacion
            // 
            this.lbPrecipitacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrecipitacion.AutoSize = true;
            this.lbPrecipitacion.Location = new System.Drawing.Point(13, 5);
            this.lbPrecipitacion.Name = "lbPrecipitacion";
            this.lbPrecipitacion.Size = new System.Drawing.Size(0, 13);
            this.lbPrecipitacion.TabIndex = 3;
            // 
            // ControlFecha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbPrecipitacion);
            this.Controls.Add(this.dtpFEmision);
            this.Name = "ControlFecha";
            this.Size = new System.Drawing.Size(198, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
     
    }
}
