/*
 * Edits the coordinate-system settings of a model, with one stored entry per coordinate-system
 * type in a list owned by the caller. The constructor snapshots that list and checks the type
 * radio button of the passed-in entry. That raises radioButtonType_CheckedChanged, which loads the
 * matching list entry, or a fresh default, into the fields through fillData. Apply and Ok both
 * parse the fields with getDataItem, check them with validationCheck and then write the result
 * into the shared list in place or append it; Ok also makes it the model's current system.
 * DialogResult becomes OK when the list no longer matches the snapshot, or when Ok switched the
 * type; FormClosing carries a change made by an earlier Apply through a later cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IxleNia;

namespace IxleNia_Version1
{
    public partial class MVCosysForm : Form
    {
        #region Instanzvariablen
        /// <summary>
        /// Model whose cs is replaced by the chosen entry when Ok succeeds.
        /// </summary>
        private MVModel pOrgModel;
        /// <summary>
        /// Entry last loaded into the fields by the type handler; null until that handler first
        /// runs.
        /// </summary>
        private MVCoordSys localCS;
        /// <summary>
        /// Entry handed in by the caller; its csType selects the starting type and is compared on
        /// Ok to detect a type switch.
        /// </summary>
        private MVCoordSys initialCS;
        /// <summary>
        /// Caller's list, edited in place by Apply and Ok, so the caller sees applied values even
        /// if the dialog is later cancelled.
        /// </summary>
        private List<MVCoordSys> pOrgCSList;
        /// <summary>
        /// Deep copies made before any edit, so later comparisons see the original values rather
        /// than the entries Apply has already overwritten.
        /// </summary>
        private List<MVCoordSys> initialCSList_ToCompare;
        /// <summary>
        /// Set only by Apply when the list differs from the snapshot, and never reset; FormClosing
        /// turns it into DialogResult.OK.
        /// </summary>
        private bool dialogDataChanged;
        #endregion
        // ---------------------------------------------------------------------------------
        #region Konstruktor
        public MVCosysForm(object sender, MVModel pOM, MVCoordSys pOCS, List<MVCoordSys> pOCSL)
        {
            // Must run first, because everything below reads or sets the controls it creates.
            InitializeComponent();
            this.Icon = new Icon(this.GetType(), "IxleNia_Icon17.ico");
            this.pOrgModel = pOM;
            this.initialCS = pOCS;
            this.pOrgCSList = pOCSL;
            // Copies rather than references, because Apply and Ok overwrite the list entries
            // through copyTo.
            this.initialCSList_ToCompare = new List<MVCoordSys>();
            foreach (var cs in this.pOrgCSList)
            {
                this.initialCSList_ToCompare.Add(cs.getCopy());
            }
            this.localCS = null;
            this.dialogDataChanged = false;

            // No type button is checked by the designer, so checking one here raises
            // radioButtonType_CheckedChanged, which fills all fields; the constructor therefore
            // never calls fillData itself.
            switch (initialCS.csType)
            {
                case MVCoordSys.mvCSType.ABSOLUTE_VALUE:
                    radioButtonTypeAbsValue.Checked = true;
                    break;
                case MVCoordSys.mvCSType.ARGUMENT:
                    radioButtonTypeArgument.Checked = true;
                    break;
                case MVCoordSys.mvCSType.PLOT:
                    radioButtonTypePlot.Checked = true;
                    break;
                case MVCoordSys.mvCSType.MAPPING:
                    radioButtonTypeMapping.Checked = true;
                    break;
                // Any other type, including UNDEF, starts on the absolute-value view.
                default:
                    radioButtonTypeAbsValue.Checked = true;
                    break;
            }
        }
        #endregion
        // ---------------------------------------------------------------------------------
        #region Methoden
        private void fillData(MVCoordSys cp)
        {
            // Numbers go through getValueString for display; getDataItem parses them back with
            // getDoubleFromString.
            this.textBoxX0x.Text = MVExpression.getValueString(cp.x0[0]);
            this.textBoxX0y.Text = MVExpression.getValueString(cp.x0[1]);
            this.textBoxXmin.Text = MVExpression.getValueString(cp.xmin);
            this.textBoxXmax.Text = MVExpression.getValueString(cp.xmax);
            this.textBoxYmin.Text = MVExpression.getValueString(cp.ymin);
            this.textBoxYmax.Text = MVExpression.getValueString(cp.ymax);
            this.textBoxXstart.Text = MVExpression.getValueString(cp.grid_xstart);
            this.textBoxXdelta.Text = MVExpression.getValueString(cp.grid_xdelta);
            this.textBoxYstart.Text = MVExpression.getValueString(cp.grid_ystart);
            this.textBoxYdelta.Text = MVExpression.getValueString(cp.grid_ydelta);
            this.textBoxLabelx.Text = cp.labelx;
            this.textBoxLabely.Text = cp.labely;
            // Every style other than LOGARITHM is shown as linear.
            if (cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM)
            {
                this.radioButtonXlog.Checked = true;
            }
            else
            {
                this.radioButtonXlinear.Checked = true;
            }
            if (cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM)
            {
                this.radioButtonYlog.Checked = true;
            }
            else
            {
                this.radioButtonYlinear.Checked = true;
            }
            // Set after the Y radio buttons because checking Y linear clears dB in its handler; in
            // this order a stored dB flag survives even when yStyle is linear.
            this.checkBoxYdB.Checked = cp.yStyle_dB;
            this.checkBoxGridLines.Checked = cp.grid_LinesVisible;
        }
        // ---------------------------------------------------------------------------------
        private MVCoordSys getDataItem(out string rc_Str)
        {
            // Builds a new object instead of changing the displayed entry, so nothing in the
            // shared list changes until validation passes.
            MVCoordSys rc_cs = new MVCoordSys();
            string errStr = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";
            rc_Str = string.Empty;
            // Every field is parsed even after a failure, so the message lists all bad fields at
            // once. For example, bad x_min and y_delta give errStr followed by the x_min line and
            // the Gitter y_delta line.
            if (!MVExpression.getDoubleFromString(this.textBoxX0x.Text, out rc_cs.x0[0])) rc_Str += "\t- x0.x\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxX0y.Text, out rc_cs.x0[1])) rc_Str += "\t- x0.y\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxXmin.Text, out rc_cs.xmin)) rc_Str += "\t- x_min\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxXmax.Text, out rc_cs.xmax)) rc_Str += "\t- x_max\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxYmin.Text, out rc_cs.ymin)) rc_Str += "\t- y_min\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxYmax.Text, out rc_cs.ymax)) rc_Str += "\t- y_max\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxXstart.Text, out rc_cs.grid_xstart)) rc_Str += "\t- Gitter x_start\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxXdelta.Text, out rc_cs.grid_xdelta)) rc_Str += "\t- Gitter x_delta\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxYstart.Text, out rc_cs.grid_ystart)) rc_Str += "\t- Gitter y_start\r\n";
            if (!MVExpression.getDoubleFromString(this.textBoxYdelta.Text, out rc_cs.grid_ydelta)) rc_Str += "\t- Gitter y_delta\r\n";
            
            rc_cs.grid_LinesVisible = this.checkBoxGridLines.Checked;
            rc_cs.xStyle = this.radioButtonXlog.Checked ? MVCoordSys.mvCSStyle.LOGARITHM : MVCoordSys.mvCSStyle.LINEAR;
            rc_cs.yStyle = this.radioButtonYlog.Checked ? MVCoordSys.mvCSStyle.LOGARITHM : MVCoordSys.mvCSStyle.LINEAR;
            rc_cs.yStyle_dB = this.checkBoxYdB.Checked;
            rc_cs.labelx = this.textBoxLabelx.Text;
            rc_cs.labely = this.textBoxLabely.Text;
            // Mirrors the type handler's order; if no button is checked, the entry falls back to
            // ABSOLUTE_VALUE.
            if (radioButtonTypeAbsValue.Checked)
            {
                rc_cs.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
            }
            else if (radioButtonTypeArgument.Checked)
            {
                rc_cs.csType = MVCoordSys.mvCSType.ARGUMENT;
            }
            else if (radioButtonTypePlot.Checked)
            {
                rc_cs.csType = MVCoordSys.mvCSType.PLOT;
            }
            else if (radioButtonTypeMapping.Checked)
            {
                rc_cs.csType = MVCoordSys.mvCSType.MAPPING;
            }
            else
            {
                rc_cs.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
            }
            // The prefix is added only on failure, so callers treat an empty rc_Str as success
            // even though an object is always returned.
            if (rc_Str.Length > 0) rc_Str = errStr + rc_Str;
            return rc_cs;
        }
        // ---------------------------------------------------------------------------------
        private bool validationCheck(MVCoordSys cp, out string rc_Str)
        {
            // Collects every rule violation, shows them in one message box and returns true only
            // when none was found.
            rc_Str = string.Empty;
            // Equal bounds also fail: xmin = 1, xmax = 1 is rejected, because the range must have
            // positive width.
            if (cp.xmin >= cp.xmax) rc_Str += "\t- xMin größer oder gleich xMax!\r\n";
            if (cp.ymin >= cp.ymax) rc_Str += "\t- yMin größer oder gleich yMax!\r\n";
            // The origin may lie on a bound; only values strictly outside [min, max] are reported.
            if ((cp.x0[0] > cp.xmax) || (cp.x0[0] < cp.xmin)) rc_Str += "\t- x-Ursprung (x0.x) nicht im Bereich xMin, xMax!\r\n";
            if ((cp.x0[1] > cp.ymax) || (cp.x0[1] < cp.ymin)) rc_Str += "\t- y-Ursprung (x0.y) nicht im Bereich yMin, yMax!\r\n";
            // A log axis needs a strictly positive lower bound, so xmin = 0 with a log x axis
            // fails.
            if (cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM && cp.xmin <= 0) rc_Str += "\t- x-Achsen log-Skala und xMin kleiner oder gleich 0!\r\n";
            if (cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM && cp.ymin <= 0) rc_Str += "\t- y-Achsen log-Skala und yMin kleiner oder gleich 0!\r\n";
            // The grid-start checks apply only when the matching delta is positive; a delta of
            // zero or less skips them.
            if (cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM && cp.grid_xstart <= 0 && cp.grid_xdelta > 0) rc_Str += "\t- x-Achsen log-Skala und x-gridStart kleiner oder gleich 0!\r\n";
            if  (cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM && cp.grid_ystart <= 0 && cp.grid_ydelta > 0) rc_Str += "\t- y-Achsen log-Skala und y-gridStart kleiner oder gleich 0!\r\n";
            if (cp.grid_xstart > cp.xmax && cp.grid_xdelta > 0) rc_Str += "\t- x-gridStart größer als xMax!\r\n";
            if (cp.grid_ystart > cp.ymax && cp.grid_ydelta > 0) rc_Str += "\t- y-gridStart größer als yMax!\r\n";
            // The limit of 400 applies to the line count that the coordinate system reports for
            // its grid.
            if (cp.getNrOfGrid_xLines() > 400d) rc_Str += "\t- Anzahl der x-Gitterlinien oder x-Achsenmarkierungen größer als [" + 400d.ToString() + "]!\r\n";
            if (cp.getNrOfGrid_yLines() > 400d) rc_Str += "\t- Anzahl der y-Gitterlinien oder y-Achsenmarkierungen größer als [" + 400d.ToString() + "]!\r\n";
            // Plot and mapping types accept only linear axes on both x and y.
            if ((cp.csType == MVCoordSys.mvCSType.PLOT) || (cp.csType == MVCoordSys.mvCSType.MAPPING))
            {
                if (cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM || cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM)
                {
                    rc_Str += "\t- log-Skala wird mit Ortskurven und Abbildungen nicht unterstützt!\r\n";
                }
            }
            if (rc_Str.Length > 0) MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
            return (rc_Str.Length == 0);
        }
        #endregion
        // ---------------------------------------------------------------------------------
        #region Events
        private void radioButtonType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // UNDEF remains when no button is checked, for example while a group change is
                // still in progress, and the handler then does nothing.
                MVCoordSys.mvCSType csType = MVCoordSys.mvCSType.UNDEF;
                if (radioButtonTypeAbsValue.Checked)
                {
                    csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
                }
                else if (radioButtonTypeArgument.Checked)
                {
                    csType = MVCoordSys.mvCSType.ARGUMENT;
                }
                else if (radioButtonTypePlot.Checked)
                {
                    csType = MVCoordSys.mvCSType.PLOT;
                }
                else if (radioButtonTypeMapping.Checked)
                {
                    csType = MVCoordSys.mvCSType.MAPPING;
                }

                if (csType == MVCoordSys.mvCSType.UNDEF) { return; }
                // Takes the first entry of that type from the shared list; a new default is not
                // added to the list until Apply or Ok. Switching type overwrites the fields, so
                // unapplied edits are lost.
                this.localCS = this.pOrgCSList.Find(x => x.csType == csType);
                if (this.localCS == null)
                {
                    this.localCS = new MVCoordSys(csType);
                }
                fillData(this.localCS);
            }
            catch (Exception excp)
            {
                // The OK/Cancel answer is not read; both just close the message.
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\n"
                                + "Message: [" + excp.Message + "]\n",
                                "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }
        // ---------------------------------------------------------------------------------
        private void radioButtonYlinear_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing linear Y clears dB; this handler does not stop dB from being checked again
            // later.
            if (radioButtonYlinear.Checked)
            {
                checkBoxYdB.Checked = false;
            }
        }
        // ---------------------------------------------------------------------------------
        private bool coordSysListDiffersFrom(List<MVCoordSys> changedList, List<MVCoordSys> initialList)
        {
            // Lists of different length count as changed without comparing entries.
            if (changedList.Count != initialList.Count) return true;

            foreach (var changedItem in changedList)
            {
                // Each changed entry is matched by type to the first snapshot entry of that type;
                // a type absent from the snapshot counts as a change.
                var initialItem = initialList.Find(x => x.csType == changedItem.csType);
                if (initialItem == null) return true;
                if (changedItem.differsFrom(initialItem)) return true;
            }
            return false;
        }
        // ---------------------------------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is left alone here; FormClosing still reports OK if an earlier Apply
            // changed the list.
            this.Close();
        }
        private void buttonApply_Click(object sender, EventArgs e)
        {
            MVCoordSys cp;
            try
            {
                string rc_Str;
                cp = getDataItem(out rc_Str);
                // A parse failure stops before validation, so validationCheck never sees half-read
                // values.
                if (rc_Str.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\r\n\r\n" + rc_Str, "Fehler");
                    return;
                }
                if (validationCheck(cp, out rc_Str))
                {
                    // An existing entry receives the values through copyTo rather than being
                    // replaced, so the list keeps the same object and its position.
                    var csPtr = this.pOrgCSList.Find(x => x.csType == cp.csType);
                    if (csPtr == null)
                    {
                        this.pOrgCSList.Add(cp);
                    }
                    else
                    {
                        cp.copyTo(csPtr);
                    }
                    // Compared against the snapshot, so applying values identical to the originals
                    // leaves the flag unset.
                    if (coordSysListDiffersFrom(pOrgCSList, initialCSList_ToCompare))
                    {
                        dialogDataChanged = true;
                    }
                }
            }
            catch (Exception excp)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\n"
                                + "Message: [" + excp.Message + "]\n",
                                "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same parse, validate and store path as Apply, and in addition makes the stored entry the
        /// model's coordinate system.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            MVCoordSys cp;
            try
            {
                string rc_Str;
                cp = getDataItem(out rc_Str);
                if (rc_Str.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!!\r\n\r\n" + rc_Str, "Fehler");
                    return;
                }
                if (validationCheck(cp, out rc_Str))
                {
                    var csPtr = this.pOrgCSList.Find(x => x.csType == cp.csType);
                    if (csPtr == null)
                    {
                        this.pOrgCSList.Add(cp);
                        // The model receives the object that is now in the list, so the model and
                        // the list share one instance.
                        pOrgModel.cs = cp;
                    }
                    else
                    {
                        cp.copyTo(csPtr);
                        pOrgModel.cs = csPtr;
                    }
                    // A type switch alone counts as a change, even if no entry's values differ.
                    if (pOrgModel.cs.csType != this.initialCS.csType
                        || coordSysListDiffersFrom(pOrgCSList, initialCSList_ToCompare))
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    // Reached only after validation passes; on failure validationCheck has already
                    // shown its message and the dialog stays open.
                    this.Close();
                }
            }
            catch (Exception excp)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\n"
                                + "Message: [" + excp.Message + "]\n",
                                "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a child control
        /// has focus.
        /// </summary>
        private void MVCosysForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Koordinatensystem");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape takes the same path as the cancel button.
                this.buttonCancel_Click(sender, null);
            }
        }
        private void MVCosysForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Makes a cancel or window close after a successful Apply still report OK to the
            // caller.
            if (this.dialogDataChanged) this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
