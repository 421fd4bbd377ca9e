/*
 * Lets the user edit the mapping entries of a plot list in a dialog, working on copies so the
 * caller's list changes only when OK is pressed. The constructor copies every plot into
 * localPlotList and selects the first mapping name, which makes the combo box load that entry into
 * the fields. Add reads and validates the fields, then either updates the mapping of the same name
 * in place or appends a new entry. Delete removes the selected entry, and the calculator gets a
 * throwaway definition built from the current fields. OK writes the local list back into the
 * caller's list, while Cancel and Escape discard it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace IxleNia {
    public partial class MVFormMapping: Form {
        #region GLOBAL ATTRIBUTES
        /// <summary>
        /// Model passed in by the caller and handed on to the calculator dialog together with its
        /// scalar list.
        /// </summary>
        private MVModel pOrgModel = null!;

        /// local
        private List<MVSinglePlot> localPlotList = null!;

        /// original
        private List<MVSinglePlot> pOrgPlotList = null!;
        /// <summary>
        /// Set by any add or delete and never reset, so OK reports a change even when the final
        /// list equals the original.
        /// </summary>
        private bool dialogDataChanged;

        /// <summary>
        /// Inclusive bounds that validationCheck applies to both steps and grid steps of each
        /// column.
        /// </summary>
        private const int MVSTEPS_MAX = 2000;
        private const int MVSTEPS_MIN = 1;

        private const double MV_PHI_MIN = -15d * Math.PI;
        private const double MV_PHI_MAX = 15d * Math.PI;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The sender argument is not used; pOSPL is the list that OK later overwrites.
        /// </summary>
        public MVFormMapping(object sender, MVModel pOM, List<MVSinglePlot> pOSPL) {
            this.InitializeComponent();
            this.Icon = new Icon(base.GetType(), "IxleNia_Icon18.ico");
            this.pOrgModel = pOM;
            this.pOrgPlotList = pOSPL;
            this.localPlotList = new List<MVSinglePlot>();
            this.dialogDataChanged = false;

            // With a null list the dialog starts with no entries to choose from.
            if(this.pOrgPlotList != null) {
                foreach(MVSinglePlot pl in this.pOrgPlotList) {
                    // Entries are copied so that editing never touches the caller's objects before
                    // OK.
                    this.localPlotList.Add( pl.getCopy() );
                }
            }

            this.updateComboBoxName();
            // Setting SelectedIndex raises SelectedIndexChanged, which fills the fields from the
            // first mapping.
            if(this.comboBoxName.Items.Count > 0) {
                this.comboBoxName.SelectedIndex = 0;
            }

        }
        #endregion CONSTRUCTOR

        #region PRIVATE METHODS
        private void showStdExceptionMessage(Exception exc, string msgFirst = "") {
            MVVarious.showStdExceptionMessage(exc, msgFirst, "");
        }

        /// <summary>
        /// saves the selected item, clears the combobox, refills it
        /// and selects the saved item
        /// if possible
        /// </summary>
        private void updateComboBoxName() {
            // Taken before Clear, because clearing the items also drops the selection.
            string selItem = (string)this.comboBoxName.SelectedItem;

            this.comboBoxName.Items.Clear();

            foreach(MVSinglePlot pl in this.localPlotList) {
                // Entries that are not mappings stay in localPlotList but are never offered here.
                if( pl.isMapping() ) {
                    this.comboBoxName.Items.Add(pl.name);
                }
            }

            // Reselecting raises SelectedIndexChanged and reloads the fields; a deleted name
            // cannot be reselected.
            this.comboBoxName.SelectedItem = selItem;

        }

        /// <summary>
        /// Setting a radio button here raises its CheckedChanged handler, so the min/max labels
        /// follow the loaded notation.
        /// </summary>
        private void fillData(MVMapDefinition mvMapDef) {
            MVMapVariablePart re = mvMapDef.re;
            MVMapVariablePart im = mvMapDef.im;

            this.textBoxMap.Text = mvMapDef.mapStr;
            this.textBoxVariable.Text = mvMapDef.variable;
            this.checkBoxVisible.Checked = mvMapDef.visible;
            if(mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
                this.radioButtonPolar.Checked = true;
            } else {
                this.radioButtonCartesian.Checked = true;
            }

            // Min and max go through the expression formatter, while steps and grid steps are
            // written as plain integers.
            this.textBoxReMin.Text = MVExpression.getValueString(re.min, null);
            this.textBoxReMax.Text = MVExpression.getValueString(re.max, null);
            this.textBoxReSteps.Text = re.steps.ToString();
            this.textBoxReGridSteps.Text = re.gridSteps.ToString();

            this.textBoxImMin.Text = MVExpression.getValueString(im.min, null);
            this.textBoxImMax.Text = MVExpression.getValueString(im.max, null);
            this.textBoxImSteps.Text = im.steps.ToString();
            this.textBoxImGridSteps.Text = im.gridSteps.ToString();

        }

        /// <summary>
        /// Reads every field and gathers one line per unreadable field instead of stopping at the
        /// first one; the definition is returned even when rc_Str is not empty, so callers must
        /// check rc_Str before using it.
        /// </summary>
        private MVMapDefinition getDataItem(out string rc_Str) {
            MVMapDefinition mvMapDef = new MVMapDefinition();
            MVMapVariablePart re;
            MVMapVariablePart im;
            double val;
            string errorMsgFirst = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

            rc_Str = string.Empty;

            // Name and variable pass through the preparation helpers here and are checked later in
            // validationCheck.
            mvMapDef.name = MVExpression.getPreparedPlotNameString(this.comboBoxName.Text);
            mvMapDef.mapStr = MVExpression.correctFormerComplexSyntax(
                                            MVExpression.prepareForProcessing(this.textBoxMap.Text));
            mvMapDef.variable = MVExpression.getPreparedNameString(this.textBoxVariable.Text);
            mvMapDef.visible = this.checkBoxVisible.Checked;
            if(this.radioButtonPolar.Checked) {
                mvMapDef.notation = MVMapDefinition.mvMapNotation.POLAR;
            } else {
                mvMapDef.notation = MVMapDefinition.mvMapNotation.CARTESIAN;
            }

            re = mvMapDef.re;
            im = mvMapDef.im;

            if(!MVExpression.getDoubleFromString( this.textBoxReMin.Text, out re.min ) ) {
                rc_Str += "\t- min (linke Spalte)\r\n";
            }

            if(!MVExpression.getDoubleFromString( this.textBoxReMax.Text, out re.max ) ) {
                rc_Str += "\t- max (linke Spalte)\r\n";
            }

            // Steps are parsed as doubles and truncated by the cast, so "12.9" becomes 12 and
            // "-0.5" becomes 0.
            if(!MVExpression.getDoubleFromString( this.textBoxReSteps.Text, out val ) ) {
                rc_Str += "\t- Steps (linke Spalte)\r\n";
            }
            re.steps = (int)val;

            if(!MVExpression.getDoubleFromString( this.textBoxReGridSteps.Text, out val ) ) {
                rc_Str += "\t- Grid Steps (linke Spalte)\r\n";
            }
            re.gridSteps = (int)val;

            if(!MVExpression.getDoubleFromString( this.textBoxImMin.Text, out im.min ) ) {
                rc_Str += "\t- min (rechte Spalte)\r\n";
            }

            if(!MVExpression.getDoubleFromString( this.textBoxImMax.Text, out im.max ) ) {
                rc_Str += "\t- max (rechte Spalte)\r\n";
            }

            if(!MVExpression.getDoubleFromString( this.textBoxImSteps.Text, out val ) ) {
                rc_Str += "\t- Steps (rechte Spalte)\r\n";
            }
            im.steps = (int)val;

            if(!MVExpression.getDoubleFromString( this.textBoxImGridSteps.Text, out val ) ) {
                rc_Str += "\t- Grid Steps (rechte Spalte)\r\n";
            }
            im.gridSteps = (int)val;

            // The heading is added only when at least one field failed, so an empty rc_Str still
            // means success.
            if(rc_Str.Length > 0) {
                rc_Str = errorMsgFirst + rc_Str;
            }

            return mvMapDef;
        }

        /// <summary>
        /// data setup for Calculator
        /// </summary>
        private MVMapDefinition getOnlyNecessaryDataForCalculator() {
            MVMapDefinition mvMapDef = new MVMapDefinition();

            mvMapDef.name = MVExpression.getPreparedPlotNameString(this.comboBoxName.Text).Length > 0 ? 
                                MVExpression.getPreparedPlotNameString(this.comboBoxName.Text) : "tmp";
            mvMapDef.mapStr = MVExpression.correctFormerComplexSyntax(
                                            MVExpression.prepareForProcessing(this.textBoxMap.Text));
            mvMapDef.variable = MVExpression.getPreparedNameString(this.textBoxVariable.Text).Length > 0 ? 
                                MVExpression.getPreparedNameString(this.textBoxVariable.Text) : "x"; 
            // The parse results are ignored, so an unreadable minimum leaves whatever value the
            // parse returned.
            MVExpression.getDoubleFromString(this.textBoxReMin.Text, out mvMapDef.re.min );
            MVExpression.getDoubleFromString(this.textBoxImMin.Text, out mvMapDef.im.min );

            return mvMapDef;
        }

        /// <summary>
        /// Runs all checks, appending one line per failure, shows a single message box if any
        /// failed and returns true only when none did.
        /// </summary>
        private bool validationCheck(MVMapDefinition mvMapDef, out string rc_Str) {
            rc_Str = string.Empty;

            // The name and variable helpers append their own error lines to rc_Str through the ref
            // argument.
            MVExpression.isValidPlotName(mvMapDef.name, ref rc_Str);

            if(mvMapDef.mapStr.Length == 0) {
                rc_Str += "\t- Keine Funktion eingegeben!\r\n";
            }

            MVExpression.isValidName(mvMapDef.variable, ref rc_Str);

            MVMapVariablePart re = mvMapDef.re;
            MVMapVariablePart im = mvMapDef.im;
            // Message prefixes name the column by notation, for example "r=konst.: " for the left
            // column in polar mode.
            string reText = (mvMapDef.notation == MVMapDefinition.mvMapNotation.CARTESIAN) ? "re=konst.: " : "r=konst.: ";
            string imText = (mvMapDef.notation == MVMapDefinition.mvMapNotation.CARTESIAN) ? "im=konst.: " : "phi=konst.: ";

            if(re.min > re.max) {
                rc_Str += "\t- " + reText + "Minimum größer als Maximum!\r\n";
            }
            if(re.steps < MVSTEPS_MIN || re.steps > MVSTEPS_MAX) {
                rc_Str += "\t- " + reText + "steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() +"]!\r\n";
            }
            if(re.gridSteps < MVSTEPS_MIN || re.gridSteps > MVSTEPS_MAX) {
                rc_Str += "\t- " + reText + "grid-steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() +"]!\r\n";
            }
            // Grid steps may not exceed steps; steps 100 with grid steps 200 fails here even
            // though both lie within [1, 2000].
            if(re.steps < re.gridSteps) {
                rc_Str += "\t- " + reText + "steps kleiner als grid-steps!\r\n";
            }
            // In polar notation a negative radius bound is rejected.
            if(mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
                if((re.min < 0) || (re.max < 0)) {
                    rc_Str += "\t- " + reText + "polare Notation und min- oder max-Wert < 0!\r\n";
                }
            }

            if(im.min > im.max) {
                rc_Str += "\t- " + imText + "Minimum größer als Maximum!\r\n";
            }
            if(im.steps < MVSTEPS_MIN || im.steps > MVSTEPS_MAX) {
                rc_Str += "\t- " + imText + "steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() +"]!\r\n";
            }
            if(im.gridSteps < MVSTEPS_MIN || im.gridSteps > MVSTEPS_MAX) {
                rc_Str += "\t- " + imText + "grid-steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() +"]!\r\n";
            }
            if(im.steps < im.gridSteps) {
                rc_Str += "\t- " + imText + "steps kleiner als grid-steps!\r\n";
            }
            // The phi bounds must lie within MV_PHI_MIN and MV_PHI_MAX (±15π).
            if(mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
                if((im.min < MV_PHI_MIN) || (im.max > MV_PHI_MAX)) {
                    rc_Str += "\t- " + imText + "polare Notation und min- oder max-Wert außerhalb [-15 pi , 15 pi]!\r\n";
                }
            }

            if(rc_Str.Length > 0) {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
            }

            return (rc_Str.Length == 0);
        }
        #endregion PRIVATE METHODS

        #region EVENTS
        private void textBoxVariable_TextChanged(object sender, EventArgs e) {
            // Keeps the formula label in step with the variable, for example "z(w) =" for variable
            // w.
            this.labelMap.Text = "z(" + this.textBoxVariable.Text + ") =";
        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e) {

            try {
                string ? str = (string?)this.comboBoxName.SelectedItem;

                string name = (str == null) ? string.Empty : str.ToString();
                // Matches only mapping entries, using a case-sensitive string comparison on the
                // name.
                MVMapDefinition ? mvMapDef = (MVMapDefinition?)this.localPlotList.Find(x => x.isMapping() && 0 == string.Compare(x.name, name));

                if(mvMapDef != null) {
                    this.fillData(mvMapDef);
                } else {
                    // Reached when the selection is empty or names no mapping in the local list.
                    MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
                }

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        private void radioButtonCartesian_CheckedChanged(object sender, EventArgs e) {

            try {
                if(this.radioButtonCartesian.Checked) {
                    // Only the checked button rewrites the labels, because both handlers also fire
                    // for the button being unchecked.
                    this.labelReMin.Text = "Re{}.min:";
                    this.labelReMax.Text = "Re{}.max:";
                    this.labelImMin.Text = "Im{}.min:";
                    this.labelImMax.Text = "Im{}.max:";
                }

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        private void radioButtonPolar_CheckedChanged(object sender, EventArgs e) {
            try {
                if(this.radioButtonPolar.Checked) {
                    this.labelReMin.Text = "r.min:";
                    this.labelReMax.Text = "r.max:";
                    this.labelImMin.Text = "phi.min:";
                    this.labelImMax.Text = "phi.max:";
                }

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            string ? str;

            try {
                // Nothing happens when no name is selected.
                if( (str = (string?)this.comboBoxName.SelectedItem) == null ) {
                    return;
                }

                string name = str.ToString();
                // List.Remove finds the entry through Equals between this new MVSinglePlot, built
                // from the name alone, and the stored plots.
                this.localPlotList.Remove( new MVSinglePlot(name) );
                // The removed name cannot be reselected, so the fields keep showing the deleted
                // entry's values.
                this.updateComboBoxName();
                this.dialogDataChanged = true;

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        /// <summary>
        /// Adds or updates the entry named in the combo box in two stages: parse errors stop it
        /// with a message, then validationCheck decides whether the list is changed.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e) {
            MVMapDefinition mvMapDef;
            MVSinglePlot? sp = null;

            try {
                string rc_Str;

                /* first get dialog data
                 */
                mvMapDef = this.getDataItem(out rc_Str);
                if(rc_Str.Length > 0) {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
                    return;
                }

                #region validation check
                if( this.validationCheck(mvMapDef, out rc_Str) ) {

                    // Searches all plot kinds by name, so a non-mapping plot with the same name is
                    // found too.
                    sp = this.localPlotList.Find(x => 0 == string.Compare(x.name, mvMapDef.name));
                    // An existing mapping keeps its pens and legend: they are first copied into
                    // the new definition, then the whole definition is copied onto the old object,
                    // which keeps the entry's list position.
                    if(sp?.isMapping() == true) {
                        /* alter parameter sichern
                         */
                        ((MVMapDefinition)sp).mvPenUConst.copyTo( mvMapDef.mvPenUConst );
                        ((MVMapDefinition)sp).mvPenVConst.copyTo( mvMapDef.mvPenVConst );
                        sp.mvPen.copyTo( mvMapDef.mvPen );
                        sp.mvLegend.copyTo( mvMapDef.mvLegend );

                        /* und danach überschreiben
                         */
                        ((MVSinglePlot)mvMapDef).copyTo( sp );
                        mvMapDef.copyTo( (MVMapDefinition)sp );

                    } else {
                        if(sp != null) {

                            // A same-named plot that is not a mapping is removed and replaced by
                            // the new mapping at the end of the list.
                            this.localPlotList.Remove( sp );

                        } else {

                            // The limit counts every plot in the list, not only mappings; updates
                            // and replacements skip it.
                            if(this.localPlotList.Count >= MVModel.Const_MaxNrOfPlots) {
                                MessageBox.Show("Die maximale Anzahl [" + MVModel.Const_MaxNrOfPlots.ToString() + "] von Plots ist bereits erreicht! Die Funktion kann nicht in die Liste aufgenommen werden!",
                                                    "Hinweis",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                        }

                        this.localPlotList.Add( mvMapDef );
                    }
                    
                    // Rebuilding the combo box keeps the current name selected, which reloads the
                    // fields from the stored entry.
                    this.updateComboBoxName();
                    this.dialogDataChanged = true;
                }
                #endregion validation check

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
            }
        }

        private void buttonCalculator_Click(object sender, EventArgs e) {

            try {
                // Uses the lenient reader, so the calculator opens even when the grid fields are
                // incomplete.
                MVMapDefinition mvMapDef = this.getOnlyNecessaryDataForCalculator();
                List<MVSinglePlot> spl = new List<MVSinglePlot>();

                spl.Add(mvMapDef);

                // The calculator runs modally on a one-element list holding only this temporary
                // definition, so nothing it does reaches localPlotList.
                using (MVFormCalculator f = new MVFormCalculator(this, this.pOrgModel, spl, this.pOrgModel.mcScalarList))
                    f.ShowDialog();

                spl.Clear();
                spl = null!;

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
            }

        }

        private void buttonCancel_Click(object sender, EventArgs e) {

            try {
                // The caller's list is never touched on this path.
                this.localPlotList.Clear();
                this.Close();

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {

            try {
                // The caller's list object is kept and its contents are replaced by the edited
                // copies, so other holders of that list see the new entries.
                this.pOrgPlotList.Clear();
                foreach(MVSinglePlot pl in this.localPlotList) {
                    this.pOrgPlotList.Add(pl);
                }
                // Only this dialog's reference is cleared; the entries live on in the caller's
                // list.
                this.localPlotList.Clear();

                // Without changes the dialog closes without an OK result, although the list has
                // still been refilled with copies.
                if(this.dialogDataChanged) {
                    this.DialogResult = DialogResult.OK;
                }

                this.Close();

            } catch(Exception exc) {
                this.showStdExceptionMessage(exc, string.Empty);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a child control
        /// has focus.
        /// </summary>
        private void MVMappingForm_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.F1) {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.Topic, "Abbildungen");
                return;
            }
            if(e.KeyCode == Keys.Escape) {
                // The cancel handler ignores its EventArgs, which lets Escape pass null.
                this.buttonCancel_Click(sender, null!);
            }

        }
        #endregion EVENTS
    }
}
