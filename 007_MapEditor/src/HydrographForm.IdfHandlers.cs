/*
 * Writes a text report of the form's rain-curve results to a file chosen by the caller, and holds
 * the button and field handlers that build the curve, compute single values and edit settings.
 * OnRunClick builds IdfCurve and fills the results tree and chart. OnCalculateClick and SaveReport
 * then read that curve, so running first is required, and a failed run sets IdfCurve to null.
 * SaveReport turns each DataTable into text with TableToText, sections marked by strings starting
 * with "++", then writes the file and opens it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using belvito;
using System.Text;
using System.Data;


namespace MapEditor
{
	public partial class HydrographForm : Form
	{
		/// <summary>
		/// Every step runs inside one try, so a failure at any point, including starting the
		/// process after the file is written, shows the failure message. Both paths set
		/// MainWindow.Stopped back to false.
		/// </summary>
		private void SaveReport(string c)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Parts are joined with the same separator string that TableToText puts at the end
				// of lines, so the report is one flat sequence of marker lines and tables.
				stringBuilder.Append("++SihiExpmax");
				stringBuilder.Append("ċ");
				stringBuilder.Append("++FicheroIDF");
				DataTable dataTable = this.BuildCombinedTable();
				string value = this.TableToText(dataTable);
				stringBuilder.Append(value);
				stringBuilder.Append("ċ");
				stringBuilder.Append("ċ");
				// The modality line comes before the IDT table so a reader knows how to read that
				// table.
				if (this.IdfCurve.modalidad == IdfModel.Modalidad.TABLA)
				{
					stringBuilder.Append("++Modalidad=\"Tabla\"");
				}
				else
				{
					stringBuilder.Append("++Modalidad=\"Curva\"");
				}
				dataTable = this.IdfCurve.TablaIDT;
				value = this.TableToText(dataTable);
				stringBuilder.Append(value);
				stringBuilder.Append("ċ");
				stringBuilder.Append("++Longitud=\"" + this.IdfCurve.Typo.ToString() + "\"ċ");
				stringBuilder.Append("++Parametros");
				dataTable = this.IdfCurve.Parametros;
				value = this.TableToText(dataTable);
				stringBuilder.Append(value);
				stringBuilder.Append("ċ");
				stringBuilder.Append("ċ");
				stringBuilder.Append("++CalculosIDF");
				dataTable = this.BuildEffectiveRainTable();
				value = this.TableToText(dataTable);
				stringBuilder.Append(value);
				dataTable = this.BuildEffectiveRainTable();
				int num = 0;
				// With transits present, one table is written per return period. The counter num
				// pairs the n-th period with hydrograph index n, and the cast to int truncates, so
				// 2.5 is labelled 2. With no transits, a single time-series section is written
				// instead.
				if (this.Transits.Count > 0)
				{
					using (List<double>.Enumerator enumerator = this.ReturnPeriods.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							int current = (int)enumerator.Current;
							stringBuilder.Append("ċ");
							stringBuilder.Append("ċ");
							stringBuilder.Append("++" + Convert.ToString(current) + "\"ċ");
							dataTable = this.BuildSingleHydrographTable(num);
							value = this.TableToText(dataTable);
							stringBuilder.Append(value);
							num++;
						}
					}
				}
				else
				{
					stringBuilder.Append("ċ");
					stringBuilder.Append("ċ");
					stringBuilder.Append("++IDFExp");
					dataTable = this.BuildTimeSeriesTable();
					value = this.TableToText(dataTable);
					stringBuilder.Append(value);
				}
				// Any existing file at the path is removed before the new text is written as
				// UTF-8.
				if (File.Exists(c))
				{
					File.Delete(c);
				}
				string contents = stringBuilder.ToString();
				File.WriteAllText(c, contents, Encoding.UTF8);
				// A process is started with the written file's path as its file name, so the
				// report opens right after saving.
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				processStartInfo.FileName = c;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				process.Start();
				MessageBox.Show("El fichero se guardó correctamente" + c);
				this.MainWindow.Stopped = false;
			}
			catch
			{
				MessageBox.Show("El fichero no se puede crear");
				this.MainWindow.Stopped = false;
			}
		}

		/// <summary>
		/// Produces a header of column names, each followed by "-" including the last, then the
		/// separator, then one line per row with values joined by "-" and ended by the separator.
		/// For columns A,B and one row 1,2 the result is "A-B-", separator, "1-2", separator. A
		/// table with no rows yields only the header line. Values are written with ToString(), so a
		/// value containing "-" cannot be told apart from a field break.
		/// </summary>
		private string TableToText(DataTable c)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < c.Columns.Count; i++)
			{
				stringBuilder.Append(c.Columns[i].ColumnName + "-");
			}
			stringBuilder.Append("ċ");
			foreach (DataRow dataRow in c.Rows)
			{
				for (int j = 0; j < dataRow.ItemArray.Length; j++)
				{
					if (j == dataRow.ItemArray.Length - 1)
					{
						stringBuilder.Append(dataRow.ItemArray[j].ToString() + "ċ");
					}
					else
					{
						stringBuilder.Append(dataRow.ItemArray[j].ToString() + "-");
					}
				}
			}
			string result = stringBuilder.ToString();
			return result;
		}

		/// <summary>
		/// A rain gauge must be selected in SeriesListBox. Charts and results are cleared before
		/// the curve is rebuilt, so a failed run leaves no stale output.
		/// </summary>
		private void OnRunClick(object c, EventArgs s)
		{
			try
			{
				bool flag = this.SeriesListBox.SelectedIndex < 0;
				if (flag)
				{
					MessageBox.Show("Seleccione un pluviometro");
				}
				else
				{
					this.ResetCharts();
					this.ClearResults();
					this.LoadStationsButton.Enabled = false;
					// Invoke runs the tree update on the UI thread and waits for it to finish, so
					// nodes are cleared before new ones are inserted.
					base.Invoke(new MethodInvoker(this.ClearNodesOnCancel));
					this.BuildIdfCurve();
					// The node inserted depends on the curve's modality, table or curve.
					bool flag2 = this.IdfCurve.modalidad == IdfModel.Modalidad.TABLA;
					if (flag2)
					{
						base.Invoke(new MethodInvoker(this.InsertNodeOnCancel));
					}
					else
					{
						base.Invoke(new MethodInvoker(this.InsertNodeOnStop));
					}
					this.DrawIdfChart();
					this.resultsTree.Nodes[0].ExpandAll();
				}
			}
			catch
			{
				MessageBox.Show("Fallo de carga de ficheros");
				// Nulling the curve makes OnCalculateClick refuse to compute until a run succeeds.
				this.IdfCurve = null;
				this.resultsTree.Nodes[0].Nodes.Clear();
			}
		}

		/// <summary>
		/// Reads the curve value for the chosen quartile at the step from StepNumeric, always
		/// asking in minutes and curve mode, then divides it by the step to get an intensity.
		/// </summary>
		private void OnCalculateClick(object c, EventArgs s)
		{
			try
			{
				bool flag = this.IdfCurve == null;
				if (flag)
				{
					MessageBox.Show("Seleccione el Pluviómetro");
				}
				else
				{
					double num = (double)this.StepNumeric.Value;
					double num2 = this.IdfCurve.GetDato(this.HuffQuartileComboBox.SelectedIndex, num, IdfModel.UnidadesIDTR.MINUTOS, IdfModel.Modalidad.CURVA);
					double num3 = num2 / num;
					// When the curve's units are minutes, the step is converted by dividing by 60.
					// For example, a value of 20 at a 30 step gives 20 / (30 / 60) = 40, labelled
					// mm/h. Otherwise the plain ratio 20 / 30 is used, labelled mm/m.
					bool flag2 = this.IdfCurve.unidades == IdfModel.UnidadesIDTR.MINUTOS;
					if (flag2)
					{
						num3 = num2 / (num / 60.0);
						this.MaximumLabel.Text = "mm/h";
					}
					else
					{
						this.MaximumLabel.Text = "mm/m";
					}
					// Both results are rounded to DecimalPlaces. The intensity goes into
					// OutputPathTextBox.
					this.resultTextBox.Text = Math.Round(num2, this.DecimalPlaces).ToString();
					this.OutputPathTextBox.Text = Math.Round(num3, this.DecimalPlaces).ToString();
				}
			}
			catch
			{
				MessageBox.Show("Fallo al obtener el dato");
			}
		}

		/// <summary>
		/// Both values are copied back only when the dialog closes with OK. Cancelling keeps the
		/// previous values.
		/// </summary>
		private void OnEditRangeClick(object c, EventArgs s)
		{
			IntervalPickerDialog dialog = new IntervalPickerDialog();
			dialog.FirstValue = this.DefaultLimit;
			dialog.SecondValue = this.MinutesPerDay;
			dialog.ShowDialog();
			bool flag = dialog.DialogResult == DialogResult.OK;
			if (flag)
			{
				this.DefaultLimit = dialog.FirstValue;
				this.MinutesPerDay = dialog.SecondValue;
			}
		}

		/// <summary>
		/// Four values are passed to the dialog, but only Coefficient and Days are read back on OK.
		/// Rate and BaseAmount go one way only.
		/// </summary>
		private void OnEditBoundsClick(object c, EventArgs s)
		{
			try
			{
				bool flag = this.SeriesListBox.SelectedIndex < 0;
				if (flag)
				{
					MessageBox.Show("Seleccione el Pluviómetro");
				}
				else
				{
					CalculatorDialog dialog = new CalculatorDialog();
					dialog.Rate = this.MeanPrecipitation;
					dialog.Days = this.ConversionFactor;
					dialog.BaseAmount = this.ReferenceValue;
					dialog.Coefficient = this.RunoffCoefficient;
					bool flag2 = dialog.ShowDialog() == DialogResult.OK;
					if (flag2)
					{
						this.RunoffCoefficient = dialog.Coefficient;
						this.ConversionFactor = dialog.Days;
					}
				}
			}
			catch
			{
				MessageBox.Show("Fallo al seleccionar tramo");
			}
		}

		/// <summary>
		/// Maps indexes 0 to 15 of ChartTypeComboBox to DefaultScale values that rise with the
		/// index. Index 10 gives 1.0 and index 15 gives 12.0. Any other index, including -1 for no
		/// selection, leaves DefaultScale unchanged.
		/// </summary>
		private void OnIntervalChanged(object c, EventArgs s)
		{
			try
			{
				bool flag = this.ChartTypeComboBox.SelectedIndex == 0;
				if (flag)
				{
					this.DefaultScale = 0.016666666666666666;
				}
				else
				{
					bool flag2 = this.ChartTypeComboBox.SelectedIndex == 1;
					if (flag2)
					{
						this.DefaultScale = 0.03333333333333333;
					}
					else
					{
						bool flag3 = this.ChartTypeComboBox.SelectedIndex == 2;
						if (flag3)
						{
							this.DefaultScale = 0.05;
						}
						else
						{
							bool flag4 = this.ChartTypeComboBox.SelectedIndex == 3;
							if (flag4)
							{
								this.DefaultScale = 0.06666666666666667;
							}
							else
							{
								bool flag5 = this.ChartTypeComboBox.SelectedIndex == 4;
								if (flag5)
								{
									this.DefaultScale = 0.08333333333333333;
								}
								else
								{
									bool flag6 = this.ChartTypeComboBox.SelectedIndex == 5;
									if (flag6)
									{
										this.DefaultScale = 0.1;
									}
									else
									{
										bool flag7 = this.ChartTypeComboBox.SelectedIndex == 6;
										if (flag7)
										{
											this.DefaultScale = 0.16666666666666666;
										}
										else
										{
											bool flag8 = this.ChartTypeComboBox.SelectedIndex == 7;
											if (flag8)
											{
												this.DefaultScale = 0.25;
											}
											else
											{
												bool flag9 = this.ChartTypeComboBox.SelectedIndex == 8;
												if (flag9)
												{
													this.DefaultScale = 0.3333333333333333;
												}
												else
												{
													bool flag10 = this.ChartTypeComboBox.SelectedIndex == 9;
													if (flag10)
													{
														this.DefaultScale = 0.5;
													}
													else
													{
														bool flag11 = this.ChartTypeComboBox.SelectedIndex == 10;
														if (flag11)
														{
															this.DefaultScale = 1.0;
														}
														else
														{
															bool flag12 = this.ChartTypeComboBox.SelectedIndex == 11;
															if (flag12)
															{
																this.DefaultScale = 2.0;
															}
															else
															{
																bool flag13 = this.ChartTypeComboBox.SelectedIndex == 12;
																if (flag13)
																{
																	this.DefaultScale = 3.0;
																}
																else
																{
																	bool flag14 = this.ChartTypeComboBox.SelectedIndex == 13;
																	if (flag14)
																	{
																		this.DefaultScale = 4.0;
																	}
																	else
																	{
																		bool flag15 = this.ChartTypeComboBox.SelectedIndex == 14;
																		if (flag15)
																		{
																			this.DefaultScale = 6.0;
																		}
																		else
																		{
																			bool flag16 = this.ChartTypeComboBox.SelectedIndex == 15;
																			if (flag16)
																			{
																				this.DefaultScale = 12.0;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("Fallo al seleccionar aumento");
				// On failure the form's DialogResult is set to Cancel as well as showing the
				// message.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// MaxDurationNumeric and StatusMessageLabel are enabled only while
		/// AlternatingBlockRadioButton is unchecked.
		/// </summary>
		private void OnManualToggled(object c, EventArgs s)
		{
			bool @checked = this.AlternatingBlockRadioButton.Checked;
			if (@checked)
			{
				this.MaxDurationNumeric.Enabled = false;
				this.StatusMessageLabel.Enabled = false;
			}
			else
			{
				this.MaxDurationNumeric.Enabled = true;
				this.StatusMessageLabel.Enabled = true;
			}
		}

		protected override void Dispose(bool c)
		{
			// Components are disposed only when called with true. The base class is always called
			// so that the form's own resources are released.
			if (c)
			{
				bool flag = this.Components != null;
				if (flag)
				{
					this.Components.Dispose();
				}
			}
			base.Dispose(c);
		}
	}
}
