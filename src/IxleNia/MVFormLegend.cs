/*
 * Lets the user edit legend settings on working copies of the caller's plot entries, so nothing
 * reaches the caller until the dialog is confirmed. The constructor copies each plot, fills the
 * name list and selects the first entry, which loads that entry into the edit fields. The set
 * button reads the fields back into the selected copy. OK writes the two global legend flags into
 * the shared settings and swaps the copies into the caller's list. Cancel and Escape drop the
 * copies and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxleNia
{
    public class MVFormLegend : Form
    {   
        //Class variables
        //
        private List<MVSinglePlot> localPlotList;
        /// <summary>
        /// The caller's own list and settings, only written in buttonOk_Click; everything else
        /// works on localPlotList.
        /// </summary>
        private List<MVSinglePlot> pOrgPlotList;
        private MVSettings pOrgSettings;
        private bool dialogDataChanged;
        /// <summary>
        /// Per-kind entry counts, recomputed by updateComboBoxName on every refill.
        /// </summary>
        private int fctCount, dsCount, mapCount;
        private const string Const_Fct_Qualifier = " (Fkt.)";
        private const string Const_Dataset_Qualifier = " (Datenr.)";
        private const string Const_Map_Qualifier = " (Abb.)";

        //Constructor
        //
        public MVFormLegend(object sender, List<MVSinglePlot> pOSPL, MVSettings pS)
        {
            this.InitializeComponent();
            this.Icon = new System.Drawing.Icon(GetType(), "IxleNia_Icon18.ico");

            localPlotList = new List<MVSinglePlot>();
            pOrgPlotList = pOSPL;
            pOrgSettings = pS;
            dialogDataChanged = false;

            if (pOrgPlotList != null)
            {
                foreach (MVSinglePlot plot in pOrgPlotList)
                {
                    // Each entry is a copy, so edits made with the set button stay local until OK.
                    localPlotList.Add(plot.getCopy());
                }
            }
            updateComboBoxName();

            if (comboBoxName.Items.Count > 0)
            {
                // Selecting an index raises SelectedIndexChanged, which fills the entry fields for
                // the first plot.
                comboBoxName.SelectedIndex = 0;
            }
            checkBoxLegendVisible.Checked = pOrgSettings.legendVisible;
            checkBoxFrame.Checked = pOrgSettings.legendFrameDraw;

            // Cleared again after all setup, so the dialog starts with no change recorded.
            dialogDataChanged = false;
        }

        //Functions
        //
        private void showStdExceptionMessage(System.Exception exc, string msgFirst = "")
        {
            MVVarious.showStdExceptionMessage(exc, msgFirst, "");
            return;
        }

        private void updateComboBoxName()
        {
            // Counts and items are reset together so that a refill never adds to stale values.
            fctCount = dsCount = mapCount = 0;
            comboBoxName.Items.Clear();

            // Three separate passes keep the list grouped: functions first, then data series, then
            // mappings. A plot that matches none of the three kinds is never listed.
            foreach (MVSinglePlot plot in localPlotList)
            {
                if (plot.isFunction())
                {
                    comboBoxName.Items.Add(plot.name);
                    fctCount++;
                }
            }

            foreach (MVSinglePlot plot in localPlotList)
            {
                if (plot.isDataset())
                {
                    comboBoxName.Items.Add(plot.name);
                    dsCount++;
                }
            }

            foreach (MVSinglePlot plot in localPlotList)
            {
                if (plot.isMapping())
                {
                    comboBoxName.Items.Add(plot.name);
                    mapCount++;
                }
            }
            return;
        }

        //Einlesen der aktuellen Eingaben
        //
        private MVLegendData getDataItem(out string rc_Str)
        {
            MVLegendData mvData = new MVLegendData();
            double doubleParseResult;
            // Header that is prepended only when at least one field failed, so an empty rc_Str
            // means every field parsed.
            string retString = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

            rc_Str = string.Empty;
            mvData.active = checkBoxActive.Checked;
            mvData.text = textBoxText.Text.Trim();

            if (MVExpression.getDoubleFromString(textBoxPosition.Text, out doubleParseResult) == false)
            { rc_Str += "\t- Position\r\n"; }
            // The cast truncates toward zero, so a parsed 12.7 becomes position 12 and -3.9
            // becomes -3. Position is assigned even after a failed parse, but callers discard the
            // result when rc_Str is not empty.
            mvData.position = (int)doubleParseResult;

            if (rc_Str.Length > 0) { rc_Str = retString + rc_Str; }
            return mvData;
        }

        //Eingabefelder mit Daten fuellen
        //
        private void fillData(MVLegendData mvLegend)
        {
            checkBoxActive.Checked = mvLegend.active;
            textBoxText.Text = mvLegend.text;
            textBoxPosition.Text = mvLegend.position.ToString();
            return;
        }

        //Ueberpruefung der Eingabewerte
        //
        private bool validationCheck(out string rc_Str)
        {
            rc_Str = string.Empty;
            // The only rule checked is that an entry is selected; text and position are not
            // range-checked here.
            if (comboBoxName.SelectedIndex == -1)
            { rc_Str += "- Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!"; }

            if (rc_Str.Length == 0) { return true; } else { return false; }
        }

        //Events
        //
        private void comboBoxFct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also guards the moment when Items.Clear in updateComboBoxName resets the
                // selection.
                if (comboBoxName.SelectedIndex == -1) { return; }
                if (comboBoxName.Text.Length == 0) { return; }
                string selFct = comboBoxName.SelectedItem?.ToString() ?? string.Empty;
                // The lookup is by name with a case-sensitive compare, and Find returns the first
                // match, so with duplicate names only the first plot's legend is shown or edited.
                MVLegendData? mvLegend = (
                    localPlotList.Find(x => String.Compare(x.name, selFct) == 0))?.mvLegend;
                if (mvLegend != null) fillData( mvLegend );
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                string returnmessage;
                string selFct;

                if (comboBoxName.Items.Count == 0) { return; }

                // Parsing runs before the selection check, so input errors are reported first.
                MVLegendData mvData = getDataItem(out returnmessage);
                if (returnmessage.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\r\n\r\n" + returnmessage, "Error");
                    return;
                }

                if (validationCheck(out returnmessage) == false)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + returnmessage);
                    return;
                }

                selFct = comboBoxName.SelectedItem?.ToString() ?? string.Empty;
                // Same first-match name lookup as in the selection handler. The new legend data
                // goes only into the local copy.
                MVSinglePlot? mvPlot = localPlotList.Find(x => String.Compare(x.name, selFct) == 0);
                if (mvPlot != null)
                {
                    mvPlot.mvLegend = mvData;
                    // Marks a change even if the values are identical to the old ones.
                    dialogDataChanged = true;
                }
                else
                {
                    MessageBox.Show("Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!");
                }
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
            }
            return;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Dropping the copies leaves the caller's list and settings as they were.
                localPlotList.Clear();
                this.Close();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The comparison must come before the assignments below, which would otherwise
                // make both sides equal.
                if ((pOrgSettings.legendVisible != checkBoxLegendVisible.Checked) ||
                    (pOrgSettings.legendFrameDraw != checkBoxFrame.Checked))
                { dialogDataChanged = true; }

                pOrgSettings.legendVisible = checkBoxLegendVisible.Checked;
                pOrgSettings.legendFrameDraw = checkBoxFrame.Checked;

                // The caller's list object is refilled in place, so every holder of that reference
                // sees the edited copies, in their original order.
                pOrgPlotList?.Clear();
                foreach (MVSinglePlot plot in localPlotList)
                {
                    pOrgPlotList?.Add(plot);
                }

                // Only this dialog's references are cleared; the plot objects now live in the
                // caller's list.
                localPlotList.Clear();
                // DialogResult is set to OK only when something changed, so the caller can skip
                // redrawing otherwise.
                if (dialogDataChanged) { this.DialogResult = DialogResult.OK; }
                this.Close();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        /// <summary>
        /// Because KeyPreview is enabled, the form sees these keys before the focused control does.
        /// </summary>
        private void MVLegendForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Legende");
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape takes the same path as the cancel button; the handler does not use its
                // arguments.
                buttonCancel_Click(sender, null);
                return;
            }
        }

        //Dispose
        //
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; base.Dispose always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.buttonSet = new Button();
            this.comboBoxName = new ComboBox();
            this.labelText = new Label();
            this.labelFct = new Label();
            this.labelActive = new Label();
            this.textBoxText = new TextBox();
            this.checkBoxActive = new CheckBox();
            this.textBoxPosition = new TextBox();
            this.labelPosition = new Label();
            this.labelVisible = new Label();
            this.checkBoxLegendVisible = new CheckBox();
            this.labelFrame = new Label();
            this.checkBoxFrame = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(277, 320);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(160, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(46, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(160, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new Point(367, 114);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new Size(75, 23);
            this.buttonSet.TabIndex = 8;
            this.buttonSet.Text = "setzen";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new EventHandler(this.buttonSet_Click);
            // 
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.ImeMode = ImeMode.NoControl;
            this.comboBoxName.Location = new Point(141, 116);
            this.comboBoxName.MaxLength = 48;
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new Size(198, 21);
            this.comboBoxName.TabIndex = 3;
            this.comboBoxName.SelectedIndexChanged += new EventHandler(this.comboBoxFct_SelectedIndexChanged);
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new Point(7, 58);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(31, 13);
            this.labelText.TabIndex = 20;
            this.labelText.Text = "Text:";
            // 
            // labelFct
            // 
            this.labelFct.AutoSize = true;
            this.labelFct.Location = new Point(48, 119);
            this.labelFct.Name = "labelFct";
            this.labelFct.Size = new Size(38, 13);
            this.labelFct.TabIndex = 16;
            this.labelFct.Text = "Name:";
            // 
            // labelActive
            // 
            this.labelActive.AutoSize = true;
            this.labelActive.Location = new Point(7, 28);
            this.labelActive.Name = "labelActive";
            this.labelActive.Size = new Size(33, 13);
            this.labelActive.TabIndex = 19;
            this.labelActive.Text = "aktiv:";
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new Point(100, 55);
            this.textBoxText.MaxLength = 32;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new Size(121, 20);
            this.textBoxText.TabIndex = 6;
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.AutoSize = true;
            this.checkBoxActive.Location = new Point(100, 28);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new Size(15, 14);
            this.checkBoxActive.TabIndex = 5;
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // textBoxPosition
            // 
            this.textBoxPosition.Location = new Point(100, 85);
            this.textBoxPosition.MaxLength = 4;
            this.textBoxPosition.Name = "textBoxPosition";
            this.textBoxPosition.Size = new Size(58, 20);
            this.textBoxPosition.TabIndex = 7;
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new Point(7, 88);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new Size(47, 13);
            this.labelPosition.TabIndex = 34;
            this.labelPosition.Text = "Position:";
            // 
            // labelVisible
            // 
            this.labelVisible.AutoSize = true;
            this.labelVisible.Location = new Point(48, 36);
            this.labelVisible.Name = "labelVisible";
            this.labelVisible.Size = new Size(92, 13);
            this.labelVisible.TabIndex = 35;
            this.labelVisible.Text = "Legende sichtbar:";
            // 
            // checkBoxLegendVisible
            // 
            this.checkBoxLegendVisible.AutoSize = true;
            this.checkBoxLegendVisible.Location = new Point(141, 36);
            this.checkBoxLegendVisible.Name = "checkBoxLegendVisible";
            this.checkBoxLegendVisible.Size = new Size(15, 14);
            this.checkBoxLegendVisible.TabIndex = 1;
            this.checkBoxLegendVisible.UseVisualStyleBackColor = true;
            // 
            // labelFrame
            // 
            this.labelFrame.AutoSize = true;
            this.labelFrame.Location = new Point(48, 66);
            this.labelFrame.Name = "labelFrame";
            this.labelFrame.Size = new Size(50, 13);
            this.labelFrame.TabIndex = 36;
            this.labelFrame.Text = "Rahmen:";
            // 
            // checkBoxFrame
            // 
            this.checkBoxFrame.AutoSize = true;
            this.checkBoxFrame.Location = new Point(141, 66);
            this.checkBoxFrame.Name = "checkBoxFrame";
            this.checkBoxFrame.Size = new Size(15, 14);
            this.checkBoxFrame.TabIndex = 2;
            this.checkBoxFrame.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelActive);
            this.groupBox1.Controls.Add(this.labelText);
            this.groupBox1.Controls.Add(this.textBoxText);
            this.groupBox1.Controls.Add(this.checkBoxActive);
            this.groupBox1.Controls.Add(this.labelPosition);
            this.groupBox1.Controls.Add(this.textBoxPosition);
            this.groupBox1.Location = new Point(41, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(298, 127);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Legendeneintrag";
            // 
            // MVLegendForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(491, 378);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxFrame);
            this.Controls.Add(this.labelFrame);
            this.Controls.Add(this.checkBoxLegendVisible);
            this.Controls.Add(this.labelVisible);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.labelFct);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeyPreview = true;
            this.MaximumSize = new Size(507, 417);
            this.MinimumSize = new Size(507, 417);
            this.Name = "MVLegendForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Legende";
            this.KeyDown += new KeyEventHandler(this.MVLegendForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components;

        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonSet;
        /// <summary>
        /// Lists plot names; the selected name decides which local copy is loaded and set.
        /// </summary>
        private ComboBox comboBoxName;

        private Label labelText;
        private Label labelFct;
        private Label labelActive;

        private TextBox textBoxText;
        /// <summary>
        /// Limited to four characters and parsed into an integer position by getDataItem.
        /// </summary>
        private TextBox textBoxPosition;

        private CheckBox checkBoxActive;
        private CheckBox checkBoxLegendVisible;
        private CheckBox checkBoxFrame;

        private Label labelPosition;
        private Label labelVisible;
        private Label labelFrame;
        private GroupBox groupBox1;
        #endregion
    } //Class

} //Namespace
