/*
 * Lets the user edit a list of function definitions: each has a name, an expression, a variable,
 * an x range, a step count and a visibility flag. The dialog works on a private list and writes to
 * the caller's list only on OK. The constructor fills that private list from the caller's entries
 * and shows each name in the combo box, and choosing a name fills the fields from the matching
 * entry. "setzen" parses and validates the fields, then either updates the entry with the same
 * name or appends a new one, and "löschen" removes the selected entry. OK replaces the caller's
 * list contents with the working entries and sets DialogResult.OK only if an add or delete
 * happened, while cancel or Escape discards them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using IxleNia;

namespace IxleNia_Version1
{

    /// <summary>
    /// The caller's list is changed in place by OK rather than returned, and validation and the
    /// calculator both call into the model passed as pOM.
    /// </summary>
    public class MVFunctionForm : Form
    {

        private MVModel pOrgModel = null;
        /// <summary>
        /// Working entries edited by the dialog; the combo box items mirror their names, and
        /// entries are looked up by name.
        /// </summary>
        private List<MVFctDefinition> localDlgFctList;
        /// <summary>
        /// Caller's list: read once in the constructor and overwritten only in buttonOk_Click; when
        /// it is null, OK writes nothing back.
        /// </summary>
        private List<MVFctDefinition> pOrgFctList;

        /// <summary>
        /// Set by a successful add or delete, and read by OK to decide whether DialogResult becomes
        /// OK.
        /// </summary>
        private bool dialogDataChanged = false;
        /// <summary>
        /// Inclusive bounds for the step count checked in validationCheck: 1 and 2000 pass, 0 and
        /// 2001 are rejected.
        /// </summary>
        private const int MVSTEPS_MAX = 2000;
        private const int MVSTEPS_MIN = 1;

        public MVFunctionForm(Object sender, MVModel pOM, List<MVFctDefinition> pOFL)
            : base()
        {
            InitializeComponent();
            Icon = new System.Drawing.Icon(this.GetType(), "IxleNia_Icon17.ico");
            pOrgModel = pOM;
            pOrgFctList = pOFL;
            localDlgFctList = new List<MVFctDefinition>();
            dialogDataChanged = false;

            if (pOrgFctList != null)
            {
                foreach (MVFctDefinition tmpFctDef in pOrgFctList)
                {
                    // The dialog edits what getCopy() returns; the caller's list itself is not
                    // modified until OK.
                    localDlgFctList.Add(tmpFctDef.getCopy());
                    comboBoxFctName.Items.Add(tmpFctDef.name);
                }
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which fills the fields from the
            // first entry; with an empty list the fields keep their designer defaults.
            if (comboBoxFctName.Items.Count > 0)
                comboBoxFctName.SelectedIndex = 0;
        }

        #region private Methods

        /// <summary>
        /// Setting textBoxVariable here also rewrites labelFct through its TextChanged handler.
        /// </summary>
        private void fillData(MVFctDefinition mvFctDef)
        {
            textBoxFct.Text = mvFctDef.fctStr;
            textBoxVariable.Text = mvFctDef.variable;
            textBoxMin.Text = MVExpression.getValueString(mvFctDef.xmin);
            textBoxMax.Text = MVExpression.getValueString(mvFctDef.xmax);
            textBoxSteps.Text = mvFctDef.steps.ToString();
            checkBoxVisible.Checked = mvFctDef.visible;
        }

        /// <summary>
        /// Builds a definition from the controls; rc_Str names each field that failed to parse,
        /// behind a header line, and stays empty when all parse. The definition is returned even on
        /// failure, so callers must test rc_Str before using it.
        /// </summary>
        private MVFctDefinition getDataItem(out string rc_Str)
        {
            MVFctDefinition mvFctDef = new MVFctDefinition();
            rc_Str = String.Empty;
            string preStr = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";
            double tmp;

            mvFctDef.name = MVExpression.getPreparedPlotNameString(comboBoxFctName.Text);
            mvFctDef.fctStr = MVExpression.prepareForProcessing(textBoxFct.Text);
            mvFctDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text);
            if (!MVExpression.getDoubleFromString(textBoxMin.Text, out mvFctDef.xmin))
                rc_Str += "\t- xMin\r\n";
            if (!MVExpression.getDoubleFromString(textBoxMax.Text, out mvFctDef.xmax))
                rc_Str += "\t- xMax\r\n";
            if (!MVExpression.getDoubleFromString(textBoxSteps.Text, out tmp))
                rc_Str += "\t- Schritte\r\n";
            // The cast truncates toward zero: "12.9" becomes 12 and "0.5" becomes 0, which
            // validationCheck then rejects as out of range.
            mvFctDef.steps = (int)tmp;
            mvFctDef.visible = checkBoxVisible.Checked;
            if (rc_Str.Length > 0)
                rc_Str = preStr + rc_Str;
            return mvFctDef;
        }


        /// <summary>
        /// Builds just enough for the calculator: an empty name falls back to "tmp", an empty
        /// variable to "x", and xmin is parsed with its success flag ignored. Nothing is validated,
        /// and xmax, steps and visibility keep their constructed values.
        /// </summary>
        private MVFctDefinition getOnlyNecessaryDataForCalculator()
        {
            MVFctDefinition mvFctDef = new MVFctDefinition();

            mvFctDef.name = MVExpression.getPreparedPlotNameString(comboBoxFctName.Text).Length > 0 ? MVExpression.getPreparedPlotNameString(comboBoxFctName.Text) : "tmp";
            mvFctDef.fctStr = MVExpression.prepareForProcessing(textBoxFct.Text);
            mvFctDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text).Length > 0 ? MVExpression.getPreparedNameString(textBoxVariable.Text) : "x";
            MVExpression.getDoubleFromString(textBoxMin.Text, out mvFctDef.xmin);
            return mvFctDef;
        }


        /// <summary>
        /// Returns true when the definition may be stored. All input errors are gathered into
        /// rc_Str and shown in one message, giving false. Only when there are none does the model
        /// check the variable against its constant list.
        /// </summary>
        private bool validationCheck(MVFctDefinition mvFctDef, out string rc_Str)
        {
            rc_Str = String.Empty;
            MVExpression.isValidPlotName(mvFctDef.name, ref rc_Str);
            if (mvFctDef.fctStr.Length == 0)
                rc_Str += "\t- Keine Funktion eingegeben!\r\n";
            MVExpression.isValidName(mvFctDef.variable, ref rc_Str);
            if (mvFctDef.xmin > mvFctDef.xmax)
                rc_Str += "\t- Minimum größer als Maximum!\r\n";
            if (mvFctDef.steps < MVSTEPS_MIN || mvFctDef.steps > MVSTEPS_MAX)
                rc_Str += "\t- Schritte nicht im zulässigen Bereich [" + MVSTEPS_MIN.ToString() + ", " + MVSTEPS_MAX.ToString() + "]!\r\n";
            if (rc_Str.Length > 0)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
            }
            else if (pOrgModel.checkVariableInConstantList(mvFctDef.variable, out rc_Str) == false)
            {
                // A failed model check asks the user; only Yes accepts the definition, while No
                // and Cancel both return false.
                return MessageBox.Show(rc_Str + "\r\nSoll die Funktion dennoch so mit der Variablen [" + mvFctDef.variable + "] übernommen werden? Diese Funktion würde dann nicht gezeichnet!\r\n", "Hinweis!", MessageBoxButtons.YesNoCancel) == DialogResult.Yes ? true : false;
            }
            // After the model check rc_Str holds that call's out text, so any non-empty text there
            // also yields false.
            return rc_Str.Length > 0 ? false : true;
        }


        #endregion


        #region Callbacks

        /// <summary>
        /// Takes the first working entry whose name equals the selected text under case-sensitive
        /// string.Compare.
        /// </summary>
        private void comboBoxFctName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null after a deletion; there is nothing to show then.
                if (comboBoxFctName.SelectedItem == null)
                    return;
                var selText = comboBoxFctName.SelectedItem.ToString();
                var tmpDef =
                    localDlgFctList.Find(x => string.Compare(x.name, selText) == 0);
                if (tmpDef != null)
                    fillData(tmpDef);
                else
                    MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        private void textBoxVariable_TextChanged(object sender, EventArgs e)
        {
            // For example, variable "t" shows "f(t) =".
            labelFct.Text = "f(" + textBoxVariable.Text + ") =";
        }


        /// <summary>
        /// Opens the calculator modally with a one-element list built from the current fields,
        /// without touching the working list; the using block disposes the form once ShowDialog
        /// returns.
        /// </summary>
        private void buttonCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                MVFctDefinition mvFctDef = getOnlyNecessaryDataForCalculator();
                List<MVFctDefinition> fctList = new List<MVFctDefinition>();

                fctList.Add(mvFctDef);
                using (MVCalculatorForm mvCalculatorForm = new MVCalculatorForm(this, pOrgModel, fctList, null))
                    mvCalculatorForm.ShowDialog();
                fctList.Clear();
                fctList = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxFctName.SelectedItem == null)
                    return;
                MVFctDefinition tmpDef = new MVFctDefinition();
                tmpDef.name = comboBoxFctName.SelectedItem.ToString();
                // List.Remove uses MVFctDefinition's equality against a probe that carries only
                // the selected name, so an entry is removed only if that equality matches it.
                if (!localDlgFctList.Remove(tmpDef))
                    MessageBox.Show("Zu löschende Daten konnten nicht gefunden werden!");
                else
                {
                    // Removing the combo item as well keeps the combo items and localDlgFctList in
                    // step.
                    comboBoxFctName.Items.Remove(comboBoxFctName.SelectedItem);
                    dialogDataChanged = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Parse errors are reported first, and validation runs only when every field parsed. A
        /// name that already exists updates that entry in place, so the list and combo box keep a
        /// single item for it.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            MVFctDefinition mvFctDef;
            MVFctDefinition tmpDef = null;
            try
            {
                mvFctDef = getDataItem(out string rc_Str);
                if (rc_Str.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
                }
                else if (validationCheck(mvFctDef, out rc_Str))
                {
                    tmpDef = localDlgFctList.Find(x => string.Compare(x.name, mvFctDef.name) == 0);
                    if (tmpDef != null)
                    {
                        // The existing pen and legend go into the new definition first, so the
                        // following copyTo writes them back into the stored entry rather than
                        // replacing them with the new object's values.
                        tmpDef.mvPen.copyTo(mvFctDef.mvPen);
                        tmpDef.mvLegend.copyTo(mvFctDef.mvLegend);
                        mvFctDef.copyTo(tmpDef);
                    }
                    else
                    {
                        localDlgFctList.Add(mvFctDef);
                        comboBoxFctName.Items.Add(mvFctDef.name);
                    }
                    dialogDataChanged = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the working list is cleared; pOrgFctList keeps its contents and
                // DialogResult is not set here.
                localDlgFctList.Clear();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller's list object stays the same and only its contents are replaced, so
                // anyone holding that reference sees the new entries.
                pOrgFctList?.Clear();

                foreach (MVFctDefinition mvFctDef in localDlgFctList)
                    pOrgFctList?.Add(mvFctDef);
                // This empties only the working list; the entries themselves now sit in
                // pOrgFctList.
                localDlgFctList.Clear();
                // With no add or delete, DialogResult is left unset here, so pressing OK alone
                // does not report OK.
                if (dialogDataChanged)
                    DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + ex.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        /// control does. Escape goes through buttonCancel_Click, which does not read its EventArgs,
        /// so passing null there is not a problem.
        /// </summary>
        private void MVFunctionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Funktionen");
            else if (e.KeyCode == Keys.Escape)
                buttonCancel_Click(sender, null);
        }


        #endregion

        #region Designercode

        /// <summary>
        /// Klassenvariable
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label labelName;
        /// <summary>
        /// Names typed here are limited to 48 characters; its items mirror the names in
        /// localDlgFctList.
        /// </summary>
        private ComboBox comboBoxFctName;
        /// <summary>
        /// The text is rewritten from textBoxVariable on every change.
        /// </summary>
        private Label labelFct;
        private TextBox textBoxFct;
        private Button buttonAdd;
        private Button buttonDelete;
        private Label labelVariable;
        private TextBox textBoxVariable;
        private Label labelMin;
        private TextBox textBoxMin;
        private Label labelMax;
        private TextBox textBoxMax;
        private Label labelSteps;
        private TextBox textBoxSteps;
        private Button buttonCancel;
        private Button buttonOk;
        private CheckBox checkBoxVisible;
        private Button buttonCalculator;


        /// <summary>
        /// Ressourcen bereinigen
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.comboBoxFctName = new ComboBox();
            this.labelFct = new Label();
            this.textBoxFct = new TextBox();
            this.buttonAdd = new Button();
            this.buttonDelete = new Button();
            this.labelVariable = new Label();
            this.textBoxVariable = new TextBox();
            this.labelMin = new Label();
            this.textBoxMin = new TextBox();
            this.labelMax = new Label();
            this.textBoxMax = new TextBox();
            this.labelSteps = new Label();
            this.textBoxSteps = new TextBox();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.checkBoxVisible = new CheckBox();
            this.buttonCalculator = new Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(36, 32);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            // 
            // comboBoxFctName
            // 
            this.comboBoxFctName.FormattingEnabled = true;
            this.comboBoxFctName.Location = new System.Drawing.Point(97, 29);
            this.comboBoxFctName.MaxLength = 48;
            this.comboBoxFctName.Name = "comboBoxFctName";
            this.comboBoxFctName.Size = new System.Drawing.Size(197, 21);
            this.comboBoxFctName.TabIndex = 1;
            this.comboBoxFctName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFctName_SelectedIndexChanged);
            // 
            // labelFct
            // 
            this.labelFct.AutoSize = true;
            this.labelFct.Location = new System.Drawing.Point(36, 111);
            this.labelFct.Name = "labelFct";
            this.labelFct.Size = new System.Drawing.Size(31, 13);
            this.labelFct.TabIndex = 2;
            this.labelFct.Text = "f(  ) =";
            // 
            // textBoxFct
            // 
            this.textBoxFct.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFct.Location = new System.Drawing.Point(97, 108);
            this.textBoxFct.MaxLength = 2048;
            this.textBoxFct.Multiline = true;
            this.textBoxFct.Name = "textBoxFct";
            this.textBoxFct.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFct.Size = new System.Drawing.Size(278, 84);
            this.textBoxFct.TabIndex = 3;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(300, 29);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 10;
            this.buttonAdd.Text = "setzen";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(300, 58);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "löschen";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelVariable
            // 
            this.labelVariable.AutoSize = true;
            this.labelVariable.Location = new System.Drawing.Point(36, 224);
            this.labelVariable.Name = "labelVariable";
            this.labelVariable.Size = new System.Drawing.Size(48, 13);
            this.labelVariable.TabIndex = 6;
            this.labelVariable.Text = "Variable:";
            // 
            // textBoxVariable
            // 
            this.textBoxVariable.Location = new System.Drawing.Point(97, 221);
            this.textBoxVariable.MaxLength = 16;
            this.textBoxVariable.Name = "textBoxVariable";
            this.textBoxVariable.Size = new System.Drawing.Size(68, 20);
            this.textBoxVariable.TabIndex = 4;
            this.textBoxVariable.TextChanged += new System.EventHandler(this.textBoxVariable_TextChanged);
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(36, 264);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(26, 13);
            this.labelMin.TabIndex = 8;
            this.labelMin.Text = "min:";
            // 
            // textBoxMin
            // 
            this.textBoxMin.Location = new System.Drawing.Point(97, 261);
            this.textBoxMin.MaxLength = 16;
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Size = new System.Drawing.Size(68, 20);
            this.textBoxMin.TabIndex = 5;
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(36, 306);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(29, 13);
            this.labelMax.TabIndex = 10;
            this.labelMax.Text = "max:";
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(97, 301);
            this.textBoxMax.MaxLength = 16;
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(68, 20);
            this.textBoxMax.TabIndex = 6;
            // 
            // labelSteps
            // 
            this.labelSteps.AutoSize = true;
            this.labelSteps.Location = new System.Drawing.Point(221, 264);
            this.labelSteps.Name = "labelSteps";
            this.labelSteps.Size = new System.Drawing.Size(46, 13);
            this.labelSteps.TabIndex = 12;
            this.labelSteps.Text = "Schritte:";
            // 
            // textBoxSteps
            // 
            this.textBoxSteps.Location = new System.Drawing.Point(282, 261);
            this.textBoxSteps.MaxLength = 16;
            this.textBoxSteps.Name = "textBoxSteps";
            this.textBoxSteps.Size = new System.Drawing.Size(75, 20);
            this.textBoxSteps.TabIndex = 8;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(65, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(265, 350);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 23);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Checked = true;
            this.checkBoxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible.Location = new System.Drawing.Point(282, 305);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(56, 17);
            this.checkBoxVisible.TabIndex = 9;
            this.checkBoxVisible.Text = "Visible";
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // buttonCalculator
            // 
            this.buttonCalculator.Location = new System.Drawing.Point(282, 219);
            this.buttonCalculator.Name = "buttonCalculator";
            this.buttonCalculator.Size = new System.Drawing.Size(75, 23);
            this.buttonCalculator.TabIndex = 7;
            this.buttonCalculator.Text = "Rechner...";
            this.buttonCalculator.UseVisualStyleBackColor = true;
            this.buttonCalculator.Click += new System.EventHandler(this.buttonCalculator_Click);
            // 
            // MVFunctionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 401);
            this.Controls.Add(this.buttonCalculator);
            this.Controls.Add(this.checkBoxVisible);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxSteps);
            this.Controls.Add(this.labelSteps);
            this.Controls.Add(this.textBoxMax);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.textBoxMin);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.textBoxVariable);
            this.Controls.Add(this.labelVariable);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.textBoxFct);
            this.Controls.Add(this.labelFct);
            this.Controls.Add(this.comboBoxFctName);
            this.Controls.Add(this.labelName);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(453, 440);
            this.MinimumSize = new System.Drawing.Size(453, 440);
            this.Name = "MVFunctionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Funktionen";
            this.KeyDown += new KeyEventHandler(this.MVFunctionForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
