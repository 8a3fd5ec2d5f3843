/*
 * Lets the user edit a caller-supplied list of integers, adjust numeric settings and choose which
 * distributions are active. Before showing the dialog, the caller sets Values, ActiveFlags and
 * DistributionCount. On load, the list box is filled from Values, the numeric boxes from
 * Program.settings, and the checked list with one entry per distribution. Adding and deleting
 * values changes Values and the list box together, so the same index refers to the same value in
 * both. Accept writes the controls back into Program.settings and returns OK; Cancel, or an error
 * during load or editing, returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brisato;

namespace App.Distributions {
        public partial class DistributionDialog : Form {

            public DistributionDialog() {
                InitializeComponent();
            }

            public List<int> Values;
            public int Quantity;
            public bool[] ActiveFlags;
            public int DistributionCount;

            /// <summary>
            /// ActiveFlags must hold at least DistributionCount entries. If any step throws, a
            /// message is shown and the result becomes Cancel; this includes a null Values or a
            /// stored setting outside a numeric box's Minimum/Maximum, which makes
            /// NumericUpDown.Value throw.
            /// </summary>
            private void DistributionDialog_Load(object sender, EventArgs e) {
                try {
                    valuesListBox.Items.Clear();
                    foreach (int value in Values) {
                        valuesListBox.Items.Add(value);
                    }

                    maxDistributionsNumeric.Value = Program.settings.ks;
                    minimumNumeric.Value = (decimal)Program.settings.la;

                    precisionNumeric.Value = Program.settings.lc;
                    maximumNumeric.Value = (decimal)Program.settings.lb;

                    for (int index = 0; index < DistributionCount; index++) {
                        // Item position i is the integer i cast to Distribuciones, so checked-list
                        // indices match the enum values, ActiveFlags and the settings.ld slots
                        // written on accept.
                        distributionsCheckedList.Items.Add(Brisato.AplicaDistribucionF.GetNameDi((Distribuciones)index).ToString()); // Obtenemos el nombre de la distribución haciendo una conversión de entero a Distribución
                        bool isActive = ActiveFlags[index];
                        if (isActive) {
                            distributionsCheckedList.SetItemCheckState(index, CheckState.Checked);
                        }
                    }
                } catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                    DialogResult = DialogResult.Cancel;
                }
            }

            private void addLabel_Click(object sender, EventArgs e) {
                if (newValueTextBox.Visible)
                    newValueTextBox.Visible = false;
                else
                    newValueTextBox.Visible = true;
            }

            /// <summary>
            /// Only Return acts. Text that is not an integer, a value already in the list, or a
            /// value not greater than 1 is rejected with a message.
            /// </summary>
            private void newValueTextBox_KeyUp(object sender, KeyEventArgs e) {
                try {
                    if (e.KeyData == Keys.Return) {
                        newValueTextBox.Visible = false;

                        int index = 0;
                        bool isNew = true;
                        int newValue;
                        if (!int.TryParse(newValueTextBox.Text, out newValue)) {
                            MessageBox.Show(StringDecoder.Decode(""));
                            return;
                        }

                        // The list box count is used as the bound for indexing Values, which
                        // relies on both always having the same length. The loop does not stop at
                        // the first match.
                        while (index < valuesListBox.Items.Count) {
                            if (Values[index] == newValue) {
                                MessageBox.Show(StringDecoder.Decode(""));
                                isNew = false;
                            }
                            index++;
                        }

                        if (isNew) {
                            if (Convert.ToInt32(newValueTextBox.Text) > 1) {
                                Values.Add(Convert.ToInt32(newValueTextBox.Text));
                                // After each insert, Values is re-sorted ascending and the list
                                // box is rebuilt from it. For example, entering 5 into [2, 7]
                                // gives [2, 5, 7] in both.
                                Values = Values.OrderBy(item => item).ToList<int>();

                                valuesListBox.Items.Clear();
                                foreach (int value in Values) {
                                    valuesListBox.Items.Add(value);
                                }
                            } else {
                                MessageBox.Show(StringDecoder.Decode(""));
                                return;
                            }
                            // The text is cleared only after a successful add. A rejected entry
                            // leaves its text in the hidden box.
                            newValueTextBox.Text = @"";
                        }
                    }
                } catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                    DialogResult = DialogResult.Cancel;
                }
            }

            /// <summary>
            /// Checked states go into settings.ld by index, not into ActiveFlags. If anything
            /// throws, the dialog stays open and DialogResult is not set.
            /// </summary>
            private void acceptButton_Click(object sender, EventArgs e) {
                try {
                    Quantity = (int)maxDistributionsNumeric.Value;
                    for (int index = 0; index < DistributionCount; index++) {
                        Program.settings.ld[index] = distributionsCheckedList.GetItemChecked(index);
                    }
                    Program.settings.ks = Quantity;
                    Program.settings.la = (double)minimumNumeric.Value;
                    Program.settings.lc = (int)precisionNumeric.Value;
                    Program.settings.lb = (double)maximumNumeric.Value;
                    // lh is called only when PersistCheckBox is ticked. The field assignments
                    // above happen either way.
                    if (PersistCheckBox.Checked) {
                        Program.settings.lh();
                    }
                    // Setting DialogResult on a modally shown form closes it.
                    DialogResult = DialogResult.OK;
                } catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                }
            }

            private void cancelButton_Click(object sender, EventArgs e) {
                DialogResult = DialogResult.Cancel;
            }

            /// <summary>
            /// Ticking or unticking this box forces every distribution to the same state. The
            /// designer sets the box's initial Checked value before attaching this handler, so the
            /// handler does not run during initialization.
            /// </summary>
            private void selectAllCheckBox_CheckStateChanged(object sender, EventArgs e) {
                try {
                    if (selectAllCheckBox.Checked) {
                        for (int index = 0; index < DistributionCount; index++) {
                            distributionsCheckedList.SetItemCheckState(index, CheckState.Checked);
                        }
                    } else {
                        for (int index = 0; index < DistributionCount; index++) {
                            distributionsCheckedList.SetItemCheckState(index, CheckState.Unchecked);
                        }
                    }
                } catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                    DialogResult = DialogResult.Cancel;
                }
            }

            /// <summary>
            /// The same SelectedIndex is removed from Values and from the list box, which keeps
            /// them aligned. With nothing selected the index is -1, RemoveAt throws, and the catch
            /// shows a message.
            /// </summary>
            private void valuesListBox_KeyUp(object sender, KeyEventArgs e) {
                try {
                    if (e.KeyData == Keys.Delete) {
                        Values.RemoveAt(valuesListBox.SelectedIndex);
                        valuesListBox.Items.RemoveAt(valuesListBox.SelectedIndex);
                    }
                } catch {
                    MessageBox.Show(StringDecoder.Decode(""));
                }
            }

            /// <summary>
            /// These fields are assigned in InitializeComponent. PersistCheckBox is public, so
            /// callers can read or preset it.
            /// </summary>
            GroupBox elementsGroupBox;
            TextBox newValueTextBox;
            Label addLabel;
            ListBox valuesListBox;
            Button acceptButton;
            GroupBox parametersGroupBox;
            NumericUpDown maxDistributionsNumeric;
            TabControl tabControl;
            TabPage optionsTab;
            TabPage distributionsTab;
            Button cancelButton;
            GroupBox distributionsGroupBox;
            CheckedListBox distributionsCheckedList;
            public CheckBox PersistCheckBox;
            CheckBox selectAllCheckBox;
            Label precisionLabel;
            NumericUpDown precisionNumeric;
            Label minimumLabel;
            NumericUpDown minimumNumeric;
            Label maxDistributionsLabel;
            Label maximumLabel;
            NumericUpDown maximumNumeric;
            /// <summary>
            /// Nothing in the shown code assigns components, so it stays null.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
        }
}
