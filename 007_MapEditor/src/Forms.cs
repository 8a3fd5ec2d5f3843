/*
 * Three Windows Forms dialogs. The first shows read-only text in a rich text box. The second puts
 * two grids on left-aligned tabs, with the selection grid linked to the attribute grid. The third
 * loads a comma-separated text file or a DBF table into a DataTable, lets the user pick two
 * columns by position, and writes a shapefile with one single-point layer per row and a bounding
 * box taken from those values. Export reads the table that browsing loaded, so the browse step has
 * to run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MapEditor
{
	/// <summary>
	/// Fixed-size, centered dialog kept out of the taskbar; callers put text into the public
	/// ContentView, which fills the whole client area and cannot be edited.
	/// </summary>
	public class TextViewerForm : Form
	{
		public RichTextBox ContentView;

		private System.ComponentModel.IContainer components = null;

		public TextViewerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components is never assigned in this form, so in practice only the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ContentView = new System.Windows.Forms.RichTextBox();
			SuspendLayout();
			ContentView.Dock = System.Windows.Forms.DockStyle.Fill;
			ContentView.Location = new System.Drawing.Point(0, 0);
			ContentView.Name = Localizer.cfy("J;7?.582=2/342:4*.6-3,0\"='9;><0,0\"=54,3>2;2\"8");
			ContentView.ReadOnly = true;
			ContentView.Size = new System.Drawing.Size(631, 393);
			ContentView.TabIndex = 0;
			ContentView.Text = Localizer.cfy("");
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(631, 393);
			Controls.Add(this.ContentView);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = Localizer.cfy("J;5;2/342:34*.63,0\"='9;><0,0\"+<>4");
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = Localizer.cfy("_er~fb^3gbc[aofofy\\y[\\fwagddvr,]y_eboobafghh-{fwohkavu>iofonbc\\yfqj}[hq\\~b^iafeoeyhfny[\\}aoby");
			ResumeLayout(false);
		}
	}
}
namespace MapEditor
{
	/// <summary>
	/// Both grids share the cell style objects built in InitializeComponent, so a change to one
	/// style object affects both grids.
	/// </summary>
	public class TableTabsForm : Form
	{
		public System.Windows.Forms.TabControl MainTabs;

		private System.Windows.Forms.TabPage attributesPage;

		public selroria.atribtableAd AttributeGrid;

		private System.Windows.Forms.TabPage selectionPage;

		/// <summary>
		/// InitializeComponent assigns AttributeGrid to its tabla member, so the selection grid
		/// holds a reference to the attribute grid.
		/// </summary>
		public exartimata.TableSelectClone SelectionGrid;

		private System.ComponentModel.IContainer components = null;

		public TableTabsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only the grid on the newly selected tab is refreshed; any other index does nothing. Any
		/// exception shows a message and ends the whole application, not just this form.
		/// </summary>
		private void MainTabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (MainTabs.SelectedIndex == 0)
				{
					AttributeGrid.Refresh();
				}
				if (MainTabs.SelectedIndex == 1)
				{
					SelectionGrid.Refresh();
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(Localizer.cfy("e{Lfheff|~iP|}}Lzpnzl{{pmzJd{tG[\"L[opppz{pnmmwvR~vJ~pmemly{vc-d{tk#G[G#x-zuH\")"));
				System.Windows.Forms.Application.Exit();
			}
		}

		/// <summary>
		/// Tab 0 is selected at startup, so only the attribute grid needs a first refresh.
		/// </summary>
		private void TableTabsForm_Load(object sender, System.EventArgs e)
		{
			AttributeGrid.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			MainTabs = new System.Windows.Forms.TabControl();
			attributesPage = new System.Windows.Forms.TabPage();
			AttributeGrid = new selroria.atribtableAd();
			selectionPage = new System.Windows.Forms.TabPage();
			SelectionGrid = new exartimata.TableSelectClone();
			MainTabs.SuspendLayout();
			attributesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)AttributeGrid).BeginInit();
			selectionPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)SelectionGrid).BeginInit();
			SuspendLayout();
			MainTabs.Alignment = System.Windows.Forms.TabAlignment.Left;
			MainTabs.Controls.Add(this.attributesPage);
			MainTabs.Controls.Add(this.selectionPage);
			MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			MainTabs.HotTrack = true;
			MainTabs.ItemSize = new System.Drawing.Size(30, 20);
			MainTabs.Location = new System.Drawing.Point(0, 0);
			MainTabs.Multiline = true;
			MainTabs.Name = Localizer.cfy("_er~fb^cfm~^x[eby");
			MainTabs.SelectedIndex = 0;
			MainTabs.Size = new System.Drawing.Size(734, 373);
			MainTabs.TabIndex = 5;
			MainTabs.SelectedIndexChanged += new System.EventHandler(MainTabs_SelectedIndexChanged);
			attributesPage.Controls.Add(this.AttributeGrid);
			attributesPage.ImageIndex = 0;
			attributesPage.Location = new System.Drawing.Point(24, 4);
			attributesPage.Name = Localizer.cfy("_er~fb^+_er~)fb^3{lo>mm~");
			attributesPage.Padding = new System.Windows.Forms.Padding(3);
			attributesPage.Size = new System.Drawing.Size(706, 365);
			attributesPage.TabIndex = 0;
			attributesPage.Text = Localizer.cfy("f{v");
			attributesPage.UseVisualStyleBackColor = true;
			AttributeGrid.AllowUserToAddRows = false;
			AttributeGrid.AllowUserToDeleteRows = false;
			AttributeGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle.Font = new System.Drawing.Font(Localizer.cfy("eem}pmv|lJ<"), 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			AttributeGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			AttributeGrid.BackgroundColor = System.Drawing.Color.White;
			AttributeGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			AttributeGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(Localizer.cfy("eem}pmv|lJ<"), 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			AttributeGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			AttributeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font(Localizer.cfy("eem}pmv|lJ<"), 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Desktop;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			AttributeGrid.DefaultCellStyle = dataGridViewCellStyle3;
			AttributeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			AttributeGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			AttributeGrid.EnableHeadersVisualStyles = false;
			AttributeGrid.GridColor = System.Drawing.Color.Black;
			AttributeGrid.Isformatiable = true;
			AttributeGrid.IsSorteable = true;
			AttributeGrid.Location = new System.Drawing.Point(3, 3);
			AttributeGrid.Mapa = null;
			AttributeGrid.Name = Localizer.cfy("`sggqKg|~kKsxt|soh~");
			AttributeGrid.Presicion = 12;
			AttributeGrid.ReadOnly = true;
			AttributeGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font(Localizer.cfy("eem}pmv|lJ<"), 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			AttributeGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			AttributeGrid.RowHeadersVisible = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font(Localizer.cfy("eem}pp~p@=^m|"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			AttributeGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
			AttributeGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			AttributeGrid.ShowCellErrors = false;
			AttributeGrid.ShowCellToolTips = false;
			AttributeGrid.ShowEditingIcon = false;
			AttributeGrid.ShowRowErrors = false;
			AttributeGrid.Size = new System.Drawing.Size(700, 359);
			AttributeGrid.TabIndex = 1;
			AttributeGrid.TabMap = null;
			AttributeGrid.VirtualMode = true;
			selectionPage.Controls.Add(this.SelectionGrid);
			selectionPage.Location = new System.Drawing.Point(24, 4);
			selectionPage.Name = Localizer.cfy("_er~fb^+_er~)fb^!t[~l~\\");
			selectionPage.Size = new System.Drawing.Size(706, 365);
			selectionPage.TabIndex = 2;
			selectionPage.Text = Localizer.cfy("t}}|}");
			selectionPage.UseVisualStyleBackColor = true;
			SelectionGrid.AllowUserToAddRows = false;
			SelectionGrid.AllowUserToDeleteRows = false;
			SelectionGrid.AllowUserToResizeRows = false;
			SelectionGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			SelectionGrid.BackgroundColor = System.Drawing.Color.White;
			SelectionGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			SelectionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			SelectionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			SelectionGrid.DefaultCellStyle = dataGridViewCellStyle3;
			SelectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			SelectionGrid.EnableHeadersVisualStyles = false;
			SelectionGrid.GridColor = System.Drawing.Color.Black;
			SelectionGrid.Isformatiable = true;
			SelectionGrid.IsSorteable = true;
			SelectionGrid.Location = new System.Drawing.Point(0, 0);
			SelectionGrid.Name = Localizer.cfy("`sggqKsxt}qsxoyKg|~kKsxt|so");
			SelectionGrid.Presicion = 12;
			SelectionGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			SelectionGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			SelectionGrid.RowHeadersVisible = false;
			SelectionGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
			SelectionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SelectionGrid.ShowCellErrors = false;
			SelectionGrid.ShowCellToolTips = false;
			SelectionGrid.ShowEditingIcon = false;
			SelectionGrid.ShowRowErrors = false;
			SelectionGrid.Size = new System.Drawing.Size(706, 365);
			SelectionGrid.TabIndex = 0;
			SelectionGrid.tabla = AttributeGrid;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(734, 373);
			Controls.Add(this.MainTabs);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Name = Localizer.cfy("_er~fb^+_{^3i+_T3h");
			ShowIcon = false;
			Text = Localizer.cfy("Xf}~l{YzpnzL]unaL^zn}nR3tglOPp|-n}p]or]awyv");
			Load += new System.EventHandler(TableTabsForm_Load);
			MainTabs.ResumeLayout(false);
			attributesPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)AttributeGrid).EndInit();
			selectionPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)SelectionGrid).EndInit();
			ResumeLayout(false);
		}
	}
}
namespace MapEditor
{
	public class ShapeImportExportForm : Form
	{
		/// <summary>
		/// Null until BrowseButton_Click loads a file; an export before that throws and is handled
		/// by the catch block in ExportButton_Click.
		/// </summary>
		private System.Data.DataTable sourceTable;

		public selroria.MapaF Map;

		/// <summary>
		/// Set only after the shapefile has been written.
		/// </summary>
		public string OutputPath;

		private System.Windows.Forms.Button browseButton;

		private System.Windows.Forms.Label fileLabel;

		private System.Windows.Forms.TextBox fileTextBox;

		private System.Windows.Forms.Label yLabel;

		private System.Windows.Forms.ComboBox firstColumnComboBox;

		private System.Windows.Forms.ComboBox secondColumnComboBox;

		private System.Windows.Forms.Label xLabel;

		private System.Windows.Forms.Button exportButton;

		private System.ComponentModel.IContainer components = null;

		public ShapeImportExportForm()
		{
			InitializeComponent();
		}

		private void ExportButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.SupportMultiDottedExtensions = false;
				saveFileDialog.FilterIndex = 0;
				saveFileDialog.Title = Localizer.cfy("hG[G#|~lK|~uxbqlh#zpl}H");
				// The row-count check also keeps Min and Max from running on empty lists, where
				// they would throw.
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && sourceTable.Rows.Count > 0)
				{
					ShapeRW.bounding bounding = new ShapeRW.bounding();
					int selectedIndex = firstColumnComboBox.SelectedIndex;
					int selectedIndex2 = secondColumnComboBox.SelectedIndex;
					Brisato.Ubicacion[] array = new Brisato.Ubicacion[sourceTable.Rows.Count];
					int num = 0;
					while (num < sourceTable.Rows.Count)
					{
						array[num] = new Brisato.Ubicacion((float)Convert.ToDouble(sourceTable.Rows[num][selectedIndex].ToString()), (float)Convert.ToDouble(sourceTable.Rows[num][selectedIndex2].ToString()), 0d);
						num++;
					}
					ShapeRW.Layer[] array2 = new ShapeRW.Layer[array.Length];
					int count = sourceTable.Rows.Count;
					int num2 = 0;
					List<double> list = new List<double>();
					List<double> list2 = new List<double>();
					while (num2 < count)
					{
						array2[num2] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.Poligonal, new System.Drawing.PointF((float)array[num2].X, (float)array[num2].Y));
						list.Add(array[num2].X);
						list2.Add(array[num2].Y);
						num2++;
					}
					bounding.Xmin = list.Min();
					bounding.Xmax = list.Max();
					bounding.Ymin = list2.Min();
					bounding.Ymax = list2.Max();
					ShapeRW.crear.shapefile(saveFileDialog.FileName, sourceTable, ShapeRW.Shape_Tipo.Poligonal, bounding, array2);
					OutputPath = saveFileDialog.FileName;
					// Setting DialogResult closes the form when it is shown modally.
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(Localizer.cfy("@Ŷɱͭѳ"));
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The extension is compared exactly, so case matters. The two text branches run the same
		/// code. If no extension matches, sourceTable keeps its previous value, or stays null and
		/// throws into the catch block at the row-count check.
		/// </summary>
		private void BrowseButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
				openFileDialog.SupportMultiDottedExtensions = false;
				openFileDialog.FilterIndex = 0;
				openFileDialog.Multiselect = false;
				openFileDialog.Title = Localizer.cfy("QťɡͮѠ");
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(openFileDialog.FileName);
					fileTextBox.Text = openFileDialog.FileName;
					string extension = fileInfo.Extension;
					if (extension == Localizer.cfy("*Šɱͷ"))
					{
						System.IO.StreamReader streamReader = new System.IO.StreamReader(openFileDialog.FileName);
						List<string> list = new List<string>();
						// On an empty file this returns null and the list holds one entry, so the
						// table is left with no columns.
						string text = streamReader.ReadLine();
						list.Add(text);
						while ((text = streamReader.ReadLine()) != null)
						{
							list.Add(text);
						}
						streamReader.Close();
						sourceTable = new System.Data.DataTable();
						// At least a header line and one data line are needed. The header's
						// comma-split fields become the column names.
						if (list.Count > 1)
						{
							int num = 0;
							string[] array = list[0].Split(new char[]{
								','
							});
							string[] array2 = array;
							for (int i = 0; i < array2.Length; i++)
							{
								string columnName = array2[i];
								sourceTable.Columns.Add(columnName);
							}
							num++;
							while (num < list.Count)
							{
								array = list[num].Split(new char[]{
									','
								});
								// A line with more fields than the header has columns makes
								// Rows.Add throw. Quoted commas are not treated specially.
								sourceTable.Rows.Add(array);
								num++;
							}
						}
					}
					else if (extension == Localizer.cfy("*ŷɺ͵"))
					{
						System.IO.StreamReader streamReader2 = new System.IO.StreamReader(openFileDialog.FileName);
						List<string> list2 = new List<string>();
						string text2 = streamReader2.ReadLine();
						list2.Add(text2);
						while ((text2 = streamReader2.ReadLine()) != null)
						{
							list2.Add(text2);
						}
						streamReader2.Close();
						sourceTable = new System.Data.DataTable();
						if (list2.Count > 1)
						{
							int num2 = 0;
							string[] array3 = list2[0].Split(new char[]{
								','
							});
							string[] array2 = array3;
							for (int i = 0; i < array2.Length; i++)
							{
								string columnName2 = array2[i];
								sourceTable.Columns.Add(columnName2);
							}
							num2++;
							while (num2 < list2.Count)
							{
								array3 = list2[num2].Split(new char[]{
									','
								});
								sourceTable.Rows.Add(array3);
								num2++;
							}
						}
					}
					else if (extension == Localizer.cfy("*ŧɠͧ"))
					{
						sourceTable = new ShapeRW.DBF(openFileDialog.FileName, System.Text.Encoding.Default).BData;
					}
					// Both boxes list the captions in column order, so a selected index equals the
					// column ordinal that export uses. They are refilled only when the table has
					// rows.
					if (sourceTable.Rows.Count > 0)
					{
						firstColumnComboBox.Items.Clear();
						secondColumnComboBox.Items.Clear();
						foreach (System.Data.DataColumn dataColumn in sourceTable.Columns)
						{
							firstColumnComboBox.Items.Add(dataColumn.Caption);
							secondColumnComboBox.Items.Add(dataColumn.Caption);
						}
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(Localizer.cfy("XD*3%"));
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			browseButton = new System.Windows.Forms.Button();
			fileLabel = new System.Windows.Forms.Label();
			fileTextBox = new System.Windows.Forms.TextBox();
			yLabel = new System.Windows.Forms.Label();
			firstColumnComboBox = new System.Windows.Forms.ComboBox();
			secondColumnComboBox = new System.Windows.Forms.ComboBox();
			xLabel = new System.Windows.Forms.Label();
			exportButton = new System.Windows.Forms.Button();
			SuspendLayout();
			browseButton.Location = new System.Drawing.Point(185, 28);
			browseButton.Name = Localizer.cfy("bi`d}zaz");
			browseButton.Size = new System.Drawing.Size(30, 20);
			browseButton.TabIndex = 0;
			browseButton.Text = Localizer.cfy("-Ĭȯ");
			browseButton.UseVisualStyleBackColor = true;
			browseButton.Click += new System.EventHandler(BrowseButton_Click);
			fileLabel.AutoSize = true;
			fileLabel.Location = new System.Drawing.Point(14, 34);
			fileLabel.Name = Localizer.cfy("bi`d}}{{k");
			fileLabel.Size = new System.Drawing.Size(34, 13);
			fileLabel.TabIndex = 1;
			fileLabel.Text = Localizer.cfy("QťɡͮѠ");
			fileTextBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			fileTextBox.Location = new System.Drawing.Point(58, 28);
			fileTextBox.Name = Localizer.cfy("bi`d}fwbno");
			fileTextBox.ReadOnly = true;
			fileTextBox.Size = new System.Drawing.Size(121, 20);
			fileTextBox.TabIndex = 2;
			yLabel.AutoSize = true;
			yLabel.Location = new System.Drawing.Point(24, 57);
			yLabel.Name = Localizer.cfy("bi`d}dbbc");
			yLabel.Size = new System.Drawing.Size(14, 13);
			yLabel.TabIndex = 3;
			yLabel.Text = Localizer.cfy("Y");
			firstColumnComboBox.FormattingEnabled = true;
			firstColumnComboBox.Location = new System.Drawing.Point(58, 54);
			firstColumnComboBox.Name = Localizer.cfy("bi`d}za}oc~h");
			firstColumnComboBox.Size = new System.Drawing.Size(121, 21);
			firstColumnComboBox.TabIndex = 5;
			secondColumnComboBox.FormattingEnabled = true;
			secondColumnComboBox.Location = new System.Drawing.Point(58, 86);
			secondColumnComboBox.Name = Localizer.cfy("bi`d}za}od~h");
			secondColumnComboBox.Size = new System.Drawing.Size(121, 21);
			secondColumnComboBox.TabIndex = 7;
			xLabel.AutoSize = true;
			xLabel.Location = new System.Drawing.Point(24, 89);
			xLabel.Name = Localizer.cfy("bi`d}dcdc");
			xLabel.Size = new System.Drawing.Size(14, 13);
			xLabel.TabIndex = 6;
			xLabel.Text = Localizer.cfy("X");
			exportButton.Location = new System.Drawing.Point(106, 118);
			exportButton.Name = Localizer.cfy("bi`d}zgbrh\\");
			exportButton.Size = new System.Drawing.Size(69, 19);
			exportButton.TabIndex = 8;
			exportButton.Text = Localizer.cfy("Kũ̴ќҨӰ");
			exportButton.UseVisualStyleBackColor = true;
			exportButton.Click += new System.EventHandler(ExportButton_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(228, 148);
			Controls.Add(this.exportButton);
			Controls.Add(this.secondColumnComboBox);
			Controls.Add(this.xLabel);
			Controls.Add(this.firstColumnComboBox);
			Controls.Add(this.yLabel);
			Controls.Add(this.fileTextBox);
			Controls.Add(this.fileLabel);
			Controls.Add(this.browseButton);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = Localizer.cfy("bi`d}3to}Q}|hbh");
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			Text = Localizer.cfy("ŏËյ˽ѭū");
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
