using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using SelvaRo;

/*
 * Edits a working copy of the model's scalars (constants), real or complex, and writes it back only
 * when OK is pressed. Picking a name in the combo box loads that constant into the fields; "setzen"
 * parses and checks the fields and then updates the constant in place or appends a new one.
 * The plot list serves the checks: a constant named like a plot's variable, and the deletion of a
 * constant that a plot's formula uses, both need the user's consent.
 */
namespace IxleNia
{
    public class MVFormConstants : Form
    {
        private List<MVSinglePlot> pOrgPlotList;
        private List<MCScalar> pOrgScalarList;
        /// <summary>
        /// Working copies that all buttons edit, so the caller's list stays untouched until OK.
        /// </summary>
        private List<MCScalar> localScalarList;
        private bool dialogDataChanged;

        private Label labelName;
        private ComboBox comboBoxName;
        private RadioButton radioButtonReal;
        private RadioButton radioButtonComplex;
        private Label labelRe;
        private TextBox textBoxRe;
        private Label labelIm;
        private TextBox textBoxIm;
        private Button buttonAdd;
        private Button buttonDelete;
        private Button buttonOk;
        private Button buttonCancel;

        public MVFormConstants(object sender, MVModel pOM, List<MVSinglePlot> pOSPL, List<MCScalar> pOSL)
        {
            InitializeComponent();
            Icon = new Icon(GetType(), MVFormMain.Const_MVc2DialogIcon);

            pOrgPlotList = pOSPL;
            pOrgScalarList = pOSL;
            localScalarList = new List<MCScalar>();
            foreach (MCScalar scalar in pOrgScalarList)
                localScalarList.Add(scalar.getCopy());
            dialogDataChanged = false;

            radioButtonReal.Checked = true;
            updateComboBoxName();
            if (comboBoxName.Items.Count > 0)
                comboBoxName.SelectedIndex = 0;
        }

        private void updateComboBoxName()
        {
            string selectedItem = (string)comboBoxName.SelectedItem;
            comboBoxName.Items.Clear();
            foreach (MCScalar scalar in localScalarList)
                comboBoxName.Items.Add(scalar.name);
            comboBoxName.SelectedItem = selectedItem;
        }

        private void fillData(MCScalar scalar)
        {
            radioButtonComplex.Checked = scalar.isComplex();
            radioButtonReal.Checked = !scalar.isComplex();
            textBoxRe.Text = MVExpression.getValueString(scalar.isComplex() ? scalar.z_value.Real : scalar.d_value);
            textBoxIm.Text = scalar.isComplex() ? MVExpression.getValueString(scalar.z_value.Imaginary) : string.Empty;
        }

        /// <summary>
        /// rc_Str is non-empty exactly when a field could not be read.
        /// </summary>
        private MCScalar getDataItem(out string rc_Str)
        {
            double re, im = 0.0;
            rc_Str = string.Empty;
            string name = MVExpression.getPreparedNameString(comboBoxName.Text);
            if (!MVExpression.getDoubleFromString(textBoxRe.Text, out re))
                rc_Str += radioButtonReal.Checked ? "\t- Wert\r\n" : "\t- Re{}\r\n";
            if (radioButtonComplex.Checked && !MVExpression.getDoubleFromString(textBoxIm.Text, out im))
                rc_Str += "\t- Im{}\r\n";
            if (rc_Str.Length > 0)
                rc_Str = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\r\n\r\n" + rc_Str;
            return radioButtonComplex.Checked ? new MCScalar(name, new Complex(re, im), MCScalar.MCScalarType.INTERMEDIATE)
                                              : new MCScalar(name, re, MCScalar.MCScalarType.INTERMEDIATE);
        }

        /// <summary>
        /// The name must be a valid variable name; a name that a plot uses as its variable is taken
        /// only when the user agrees, since in that plot the variable hides the constant.
        /// </summary>
        private bool validationCheck(MCScalar scalar)
        {
            string rc_Str = string.Empty;
            if (!MVExpression.isValidName(scalar.name, ref rc_Str) || rc_Str.Length > 0)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
                return false;
            }
            List<string> users = pOrgPlotList.FindAll(x => x.isVariableInPlot(scalar.name)).ConvertAll(x => x.name);
            if (users.Count > 0)
            {
                return MessageBox.Show("Der Name [" + scalar.name + "] wird als Variable verwendet in: [" + string.Join("], [", users) + "]\r\n"
                                       + "Soll die Konstante dennoch so übernommen werden? In diesen Plots verdeckt die Variable die Konstante!",
                                       "Hinweis!", MessageBoxButtons.YesNoCancel) == DialogResult.Yes;
            }
            return true;
        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            MCScalar scalar = localScalarList.Find(x => string.Compare(x.name, (string)comboBoxName.SelectedItem) == 0);
            if (scalar != null)
                fillData(scalar);
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            labelRe.Text = radioButtonReal.Checked ? "Wert:" : "Re{}:";
            labelIm.Enabled = textBoxIm.Enabled = radioButtonComplex.Checked;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string rc_Str;
                MCScalar scalar = getDataItem(out rc_Str);
                if (rc_Str.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\r\n\r\n" + rc_Str, "Fehler");
                    return;
                }
                if (!validationCheck(scalar))
                    return;

                MCScalar existing = localScalarList.Find(x => string.Compare(x.name, scalar.name) == 0);
                if (existing != null)
                    scalar.copyTo(existing);
                else if (localScalarList.Count >= MVModel.Const_MaxNrOfScalars)
                {
                    MessageBox.Show(string.Format("Die maximale Anzahl [{0}] von Konstanten ist bereits erreicht! Die Konstante kann nicht in die Liste aufgenommen werden!", MVModel.Const_MaxNrOfScalars), "Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    return;
                }
                else
                    localScalarList.Add(scalar);

                updateComboBoxName();
                comboBoxName.SelectedItem = scalar.name;
                dialogDataChanged = true;
            }
            catch (Exception exc)
            {
                MVVarious.showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!");
            }
        }

        /// <summary>
        /// A constant that a plot's formula uses is deleted only when the user agrees.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string name = (string)comboBoxName.SelectedItem;
                if (name == null)
                    return;
                List<string> users = pOrgPlotList.FindAll(x => x.isAsConstantInUse(name)).ConvertAll(x => x.name);
                if (users.Count > 0
                    && MessageBox.Show("Die Konstante [" + name + "] wird verwendet in: [" + string.Join("], [", users) + "]\r\n"
                                       + "Soll sie dennoch gelöscht werden? Diese Plots würden dann nicht gezeichnet!",
                                       "Hinweis!", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    return;

                localScalarList.RemoveAll(x => string.Compare(x.name, name) == 0);
                comboBoxName.Text = string.Empty;
                updateComboBoxName();
                dialogDataChanged = true;
            }
            catch (Exception exc)
            {
                MVVarious.showStdExceptionMessage(exc);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Refills the caller's own list, so the model and the evaluators see the result.
                pOrgScalarList.Clear();
                pOrgScalarList.AddRange(localScalarList);
                if (dialogDataChanged)
                    DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exc)
            {
                MVVarious.showStdExceptionMessage(exc);
            }
        }

        private void MVFormConstants_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Konstanten");
                return;
            }
            if (e.KeyCode == Keys.Escape)
                buttonCancel_Click(sender, e);
        }

        private void InitializeComponent()
        {
            labelName = new Label();
            comboBoxName = new ComboBox();
            buttonAdd = new Button();
            buttonDelete = new Button();
            radioButtonReal = new RadioButton();
            radioButtonComplex = new RadioButton();
            labelRe = new Label();
            textBoxRe = new TextBox();
            labelIm = new Label();
            textBoxIm = new TextBox();
            buttonCancel = new Button();
            buttonOk = new Button();
            SuspendLayout();
            //
            // labelName
            //
            labelName.AutoSize = true;
            labelName.Location = new Point(36, 32);
            labelName.Name = "labelName";
            labelName.Size = new Size(38, 13);
            labelName.TabIndex = 0;
            labelName.Text = "Name:";
            //
            // comboBoxName
            //
            comboBoxName.FormattingEnabled = true;
            comboBoxName.Location = new Point(97, 29);
            comboBoxName.Name = "comboBoxName";
            comboBoxName.Size = new Size(197, 21);
            comboBoxName.TabIndex = 1;
            comboBoxName.SelectedIndexChanged += comboBoxName_SelectedIndexChanged;
            //
            // buttonAdd
            //
            buttonAdd.Location = new Point(300, 29);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 23);
            buttonAdd.TabIndex = 6;
            buttonAdd.Text = "setzen";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            //
            // buttonDelete
            //
            buttonDelete.Location = new Point(300, 58);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 23);
            buttonDelete.TabIndex = 7;
            buttonDelete.Text = "löschen";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            //
            // radioButtonReal
            //
            radioButtonReal.AutoSize = true;
            radioButtonReal.Location = new Point(97, 100);
            radioButtonReal.Name = "radioButtonReal";
            radioButtonReal.Size = new Size(47, 17);
            radioButtonReal.TabIndex = 2;
            radioButtonReal.Text = "reell";
            radioButtonReal.UseVisualStyleBackColor = true;
            radioButtonReal.CheckedChanged += radioButton_CheckedChanged;
            //
            // radioButtonComplex
            //
            radioButtonComplex.AutoSize = true;
            radioButtonComplex.Location = new Point(190, 100);
            radioButtonComplex.Name = "radioButtonComplex";
            radioButtonComplex.Size = new Size(66, 17);
            radioButtonComplex.TabIndex = 3;
            radioButtonComplex.Text = "komplex";
            radioButtonComplex.UseVisualStyleBackColor = true;
            radioButtonComplex.CheckedChanged += radioButton_CheckedChanged;
            //
            // labelRe
            //
            labelRe.AutoSize = true;
            labelRe.Location = new Point(36, 143);
            labelRe.Name = "labelRe";
            labelRe.Size = new Size(33, 13);
            labelRe.TabIndex = 8;
            labelRe.Text = "Wert:";
            //
            // textBoxRe
            //
            textBoxRe.Location = new Point(97, 140);
            textBoxRe.Name = "textBoxRe";
            textBoxRe.Size = new Size(197, 20);
            textBoxRe.TabIndex = 4;
            //
            // labelIm
            //
            labelIm.AutoSize = true;
            labelIm.Location = new Point(36, 183);
            labelIm.Name = "labelIm";
            labelIm.Size = new Size(30, 13);
            labelIm.TabIndex = 9;
            labelIm.Text = "Im{}:";
            //
            // textBoxIm
            //
            textBoxIm.Location = new Point(97, 180);
            textBoxIm.Name = "textBoxIm";
            textBoxIm.Size = new Size(197, 20);
            textBoxIm.TabIndex = 5;
            //
            // buttonCancel
            //
            buttonCancel.Location = new Point(65, 230);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(110, 23);
            buttonCancel.TabIndex = 10;
            buttonCancel.Text = "abbrechen";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            //
            // buttonOk
            //
            buttonOk.Location = new Point(265, 230);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(110, 23);
            buttonOk.TabIndex = 11;
            buttonOk.Text = "ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            //
            // MVFormConstants
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(437, 298);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Controls.Add(textBoxIm);
            Controls.Add(labelIm);
            Controls.Add(textBoxRe);
            Controls.Add(labelRe);
            Controls.Add(radioButtonComplex);
            Controls.Add(radioButtonReal);
            Controls.Add(buttonDelete);
            Controls.Add(buttonAdd);
            Controls.Add(comboBoxName);
            Controls.Add(labelName);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            KeyPreview = true;
            MaximumSize = new Size(453, 337);
            MinimumSize = new Size(453, 337);
            Name = "MVFormConstants";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Konstanten";
            KeyDown += MVFormConstants_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
