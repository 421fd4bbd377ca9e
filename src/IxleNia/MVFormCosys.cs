/*
 * Lets the user edit one coordinate-system record at a time from a caller-supplied list. The
 * dialog looks up records by chart type and adds a new one only when none of that type exists. The
 * constructor snapshots the list, then checks a type radio button; that fires
 * radioButtonType_CheckedChanged, which loads the matching record into the controls. Apply and OK
 * read the controls into a fresh record with getDataItem, check it with validationCheck, and then
 * either add it to the shared list or copy it onto the existing entry; OK also makes it the
 * model's current system. dialogDataChanged and DialogResult tell the caller whether the list now
 * differs from the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxleNia
{
    /// <summary>
    /// Edits pOrgCSList in place: whatever Apply writes stays in the caller's list even if the user
    /// then cancels, because Cancel only closes the form.
    /// </summary>
    public class MVFormCosys : System.Windows.Forms.Form
    {
        // - - - - - local variables - - - - - - -
        private MVModel pOrgModel;
        /// <summary>
        /// Set by the type handler to the list entry of the chosen type, or to a fresh record of
        /// that type; it is only used to fill the controls, and edits never go through it.
        /// </summary>
        private MVCoordSys localCS;   // pointer to the coordinate system where the dialog makes changes
        /// <summary>
        /// Its type selects the first checked type button, and OK compares the final current type
        /// against it.
        /// </summary>
        private MVCoordSys initialCS;   // backup of the shown graphics as init
        // remember all coord sys items (4) 
        private List<MVCoordSys> pOrgCSList;
        /// <summary>
        /// Baseline built from getCopy of every entry at construction; coordSysListDiffersFrom
        /// compares the edited list against it.
        /// </summary>
        private List<MVCoordSys> initialCSList_ToCompare;
        /// <summary>
        /// Set to true only by Apply and never reset, so once an Apply changed something,
        /// FormClosing reports OK on every close path, Cancel included.
        /// </summary>
        private bool dialogDataChanged;
        // ---
        private System.ComponentModel.IContainer components;
        private Label labelAxis;
        private Label labelX0x;
        private TextBox textBoxX0x;
        private Label labelX0y;
        private TextBox textBoxX0y;
        private Label labelRange;
        private Label labelXmin;
        private TextBox textBoxXmin;
        private Label labelXmax;
        private TextBox textBoxXmax;
        private Label labelYmin;
        private TextBox textBoxYmin;
        private Label labelYmax;
        private TextBox textBoxYmax;
        private Label labelStyle;
        private RadioButton radioButtonXlinear;
        private RadioButton radioButtonXlog;
        private RadioButton radioButtonYlinear;
        private RadioButton radioButtonYlog;
        private Label labelGrid;
        private Label labelXstart;
        private TextBox textBoxXstart;
        private Label labelXdelta;
        private TextBox textBoxXdelta;
        private Label labelYstart;
        private TextBox textBoxYstart;
        private Label labelYdelta;
        private TextBox textBoxYdelta;
        private Button buttonCancel;
        private Button buttonOk;
        private GroupBox groupBoxYStyle;
        private GroupBox groupBoxXStyle;
        private Label labelx;
        private Label labely;
        private TextBox textBoxLabelx;
        private TextBox textBoxLabely;
        private CheckBox checkBoxGridLines;
        private RadioButton radioButtonTypeAbsValue;
        private RadioButton radioButtonTypeArgument;
        private RadioButton radioButtonTypePlot;
        private RadioButton radioButtonTypeMapping;
        private GroupBox groupBoxType;
        private Label label1;
        private CheckBox checkBoxYdB;
        private Button buttonApply;

        /// <summary>
        /// CoordinateSystem dialog window
        /// OverLoad constructor
        /// </summary>
        public MVFormCosys(object sender, MVModel pOM, MVCoordSys pOCS, List<MVCoordSys> pOCSL)
        //                                                                 old coord sys * new coord sys list
        {
            // Must come first because it creates the radio buttons that the switch below checks.
            InitializeComponent();
            // Icon(Type, string) looks the file up as an embedded resource relative to this type's
            // namespace.
            Icon = new Icon(this.GetType(), "IxleNia_Icon18.ico");
            // ---
            pOrgModel = pOM;
            initialCS = pOCS;
            pOrgCSList = pOCSL;
            // pOrgCSList must be assigned before the switch below, because checking a type button
            // already runs the handler that searches it.
            initialCSList_ToCompare = new List<MVCoordSys>();
            foreach (MVCoordSys pt in pOrgCSList)
            {
                initialCSList_ToCompare.Add(pt.getCopy());
            }
            // ---
            localCS = null;
            // ---
            dialogDataChanged = false;
            // ---
            switch (initialCS.csType)
            {
                // The designer leaves every type button unchecked, so setting Checked here always
                // changes state and fires radioButtonType_CheckedChanged, which fills the fields;
                // unknown types fall back to absolute value.
                case MVCoordSys.mvCSType.ABSOLUTE_VALUE:
                    radioButtonTypeAbsValue.Checked = true; break;
                case MVCoordSys.mvCSType.ARGUMENT:
                    radioButtonTypeArgument.Checked = true; break;
                case MVCoordSys.mvCSType.PLOT:
                    radioButtonTypePlot.Checked = true; break;
                case MVCoordSys.mvCSType.MAPPING:
                    radioButtonTypeMapping.Checked = true; break;
                default:
                    radioButtonTypeAbsValue.Checked = true; break;
            }

        }

        // ================================================================
        private void showStdExceptionMessage(Exception exc, string msgFirst = "")
        {
            // Passes msgFirst through as the leading text of the shared exception message.
            MVVarious.showStdExceptionMessage(exc, msgFirst);
        }
        // ---
        private void fillData(MVCoordSys cp)
        {
            // Inverse of getDataItem: a field added to one must be added to the other, or its
            // value will not survive a round trip through the dialog.
            textBoxX0x.Text = MVExpression.getValueString(cp.x0[0]);
            textBoxX0y.Text = MVExpression.getValueString(cp.x0[1]);
            textBoxXmin.Text = MVExpression.getValueString(cp.xmin);
            textBoxXmax.Text = MVExpression.getValueString(cp.xmax);
            textBoxYmin.Text = MVExpression.getValueString(cp.ymin);
            textBoxYmax.Text = MVExpression.getValueString(cp.ymax);
            textBoxXstart.Text = MVExpression.getValueString(cp.grid_xstart);
            textBoxXdelta.Text = MVExpression.getValueString(cp.grid_xdelta);
            textBoxYstart.Text = MVExpression.getValueString(cp.grid_ystart);
            textBoxYdelta.Text = MVExpression.getValueString(cp.grid_ydelta);
            textBoxLabelx.Text = cp.labelx;
            textBoxLabely.Text = cp.labely;

            // Any style other than LOGARITHM is shown as linear.
            if (cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) radioButtonXlog.Checked = true;
            else radioButtonXlinear.Checked = true;
            // Checking Ylinear fires radioButtonYlinear_CheckedChanged, which clears dB, so the dB
            // checkbox has to be set after this line; reversing the order would lose a stored dB
            // flag whenever the y axis changes to linear.
            if (cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM) radioButtonYlog.Checked = true;
            else radioButtonYlinear.Checked = true;
            checkBoxYdB.Checked = cp.yStyle_dB;
            checkBoxGridLines.Checked = cp.grid_LinesVisible;
        }
        // ---
        private MVCoordSys getDataItem(out string rc_Str)
        {
            // Always returns a record, even when fields fail to parse; the caller must treat a
            // non-empty rc_Str as failure and not use the record, since failed fields hold
            // whatever getDoubleFromString left in them.
            MVCoordSys cp = new MVCoordSys();
            string myErrStr = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:" + "\n\n";
            rc_Str = String.Empty;
            // ---
            if (!MVExpression.getDoubleFromString(textBoxX0x.Text, out cp.x0[0])) rc_Str += "\t- x0.x\r\n";
            if (!MVExpression.getDoubleFromString(textBoxX0y.Text, out cp.x0[1])) rc_Str += "\t- x0.y\r\n";
            if (!MVExpression.getDoubleFromString(textBoxXmin.Text, out cp.xmin)) rc_Str += "\t- x_min\r\n";
            if (!MVExpression.getDoubleFromString(textBoxXmax.Text, out cp.xmax)) rc_Str += "\t- x_max\r\n";
            if (!MVExpression.getDoubleFromString(textBoxYmin.Text, out cp.ymin)) rc_Str += "\t- y_min\r\n";
            if (!MVExpression.getDoubleFromString(textBoxYmax.Text, out cp.ymax)) rc_Str += "\t- y_max\r\n";
            if (!MVExpression.getDoubleFromString(textBoxXstart.Text, out cp.grid_xstart)) rc_Str += "\t- Gitter x_start\r\n";
            if (!MVExpression.getDoubleFromString(textBoxXdelta.Text, out cp.grid_xdelta)) rc_Str += "\t- Gitter x_delta\r\n";
            if (!MVExpression.getDoubleFromString(textBoxYstart.Text, out cp.grid_ystart)) rc_Str += "\t- Gitter y_start\r\n";
            if (!MVExpression.getDoubleFromString(textBoxYdelta.Text, out cp.grid_ydelta)) rc_Str += "\t- Gitter y_delta\r\n";
            // ---
            cp.grid_LinesVisible = checkBoxGridLines.Checked;
            cp.xStyle = radioButtonXlog.Checked ? MVCoordSys.mvCSStyle.LOGARITHM : MVCoordSys.mvCSStyle.LINEAR;
            cp.yStyle = radioButtonYlog.Checked ? MVCoordSys.mvCSStyle.LOGARITHM : MVCoordSys.mvCSStyle.LINEAR;
            cp.yStyle_dB = checkBoxYdB.Checked;
            cp.labelx = textBoxLabelx.Text;
            cp.labely = textBoxLabely.Text;

            // Type follows the checked button, with absolute value when none is checked.
            if (radioButtonTypeAbsValue.Checked) cp.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
            else if (radioButtonTypeArgument.Checked) cp.csType = MVCoordSys.mvCSType.ARGUMENT;
            else if (radioButtonTypePlot.Checked) cp.csType = MVCoordSys.mvCSType.PLOT;
            else if (radioButtonTypeMapping.Checked) cp.csType = MVCoordSys.mvCSType.MAPPING;
            else cp.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;

            // error handling
            if (rc_Str.Length > 0) rc_Str = myErrStr + rc_Str;

            return cp;
        }
        // ---
        private bool validationCheck(MVCoordSys cp, out string rc_Str)
        {
            // Collects every violation instead of stopping at the first, shows them all in one
            // message box and returns true only when the list is empty.
            rc_Str = String.Empty;
            // ---
            if (cp.xmin >= cp.xmax) rc_Str += "\t- xMin größer oder gleich xMax!\r\n";
            if (cp.ymin >= cp.ymax) rc_Str += "\t- yMin größer oder gleich yMax!\r\n";
            // ---
            if ((cp.x0[0] > cp.xmax) || (cp.x0[0] < cp.xmin)) rc_Str += "\t- x-Ursprung (x0.x) nicht im Bereich xMin, xMax!\r\n";
            if ((cp.x0[1] > cp.ymax) || (cp.x0[1] < cp.ymin)) rc_Str += "\t- y-Ursprung (x0.y) nicht im Bereich yMin, yMax!\r\n";
            // ---
            if ((cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) && (cp.xmin <= 0.0)) rc_Str += "\t- x-Achsen log-Skala und xMin kleiner oder gleich 0!\r\n";
            if ((cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM) && (cp.ymin <= 0.0)) rc_Str += "\t- y-Achsen log-Skala und yMin kleiner oder gleich 0!\r\n";
            // ---
            if ((cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) && (cp.grid_xstart <= 0.0) && (cp.grid_xdelta > 0.0)) rc_Str += "\t- x-Achsen log-Skala und x-gridStart kleiner oder gleich 0!\r\n";
            if ((cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM) && (cp.grid_ystart <= 0.0) && (cp.grid_ydelta > 0.0)) rc_Str += "\t- y-Achsen log-Skala und y-gridStart kleiner oder gleich 0!\r\n";
            // ---
            if ((cp.grid_xstart > cp.xmax) && (cp.grid_xdelta > 0.0)) rc_Str += "\t- x-gridStart größer als xMax!\r\n";
            if ((cp.grid_ystart > cp.ymax) && (cp.grid_ydelta > 0.0)) rc_Str += "\t- y-gridStart größer als yMax!\r\n";
            // ---
            if (cp.getNrOfGrid_xLines() > 400.0) rc_Str += "\t- Anzahl der x-Gitterlinien oder x-Achsenmarkierungen größer als " + "[" + (400.0).ToString() + "]!\r\n";
            if (cp.getNrOfGrid_yLines() > 400.0) rc_Str += "\t- Anzahl der y-Gitterlinien oder y-Achsenmarkierungen größer als " + "[" + (400.0).ToString() + "]!\r\n";
            // ---
            // different check for Plot and Mapping
            if ((cp.csType == MVCoordSys.mvCSType.PLOT) || (cp.csType == MVCoordSys.mvCSType.MAPPING))
            {
                // For locus and mapping types, a log scale on either axis is rejected even when
                // its range is valid.
                if ((cp.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) || (cp.yStyle == MVCoordSys.mvCSStyle.LOGARITHM)) rc_Str += "\t- log-Skala wird mit Ortskurven und Abbildungen nicht unterstützt!\r\n";
            }
            // ---
            if (rc_Str.Length > 0)
            {
                // Shows the message itself, so callers only act on the returned bool and do not
                // report again.
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!" + "\r\n\r\n" + rc_Str, "Fehler");
            }
            // ---
            return rc_Str.Length == 0;      // rc==true ok , false error
        }
        // ---
        private void radioButtonType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads all four buttons instead of sender, so every CheckedChanged fired during a
                // switch resolves to whichever type is checked at that moment; UNDEF means none is
                // checked and nothing is loaded.
                MVCoordSys.mvCSType csType = MVCoordSys.mvCSType.UNDEF;
                // ---
                if (radioButtonTypeAbsValue.Checked) csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
                else if (radioButtonTypeArgument.Checked) csType = MVCoordSys.mvCSType.ARGUMENT;
                else if (radioButtonTypePlot.Checked) csType = MVCoordSys.mvCSType.PLOT;
                else if (radioButtonTypeMapping.Checked) csType = MVCoordSys.mvCSType.MAPPING;
                if (csType == MVCoordSys.mvCSType.UNDEF) return;
                // ---
                localCS = pOrgCSList.Find(x => x.csType == csType);
                // A default record for a missing type is only shown; it joins the list only
                // through Apply or OK.
                if (localCS == null) localCS = new MVCoordSys(csType);

                // fill ControlFields
                fillData(localCS);
            }
            catch (Exception e1)
            {
                showStdExceptionMessage(e1);
            }
        }
        // ---
        private void radioButtonYlinear_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Linear y clears dB; nothing here clears dB when log is chosen, and getDataItem
                // reads the flag whatever the scale.
                if (radioButtonYlinear.Checked) checkBoxYdB.Checked = false;
            }
            catch (Exception e1)
            {
                showStdExceptionMessage(e1);
            }

        }
        // ================================================================
        private bool coordSysListDiffersFrom(List<MVCoordSys> changedList, List<MVCoordSys> initialList)
        {
            // Different counts always count as changed; otherwise each edited entry is matched by
            // type, and a missing type or differsFrom returning true means changed. For example,
            // initial [ABS, PLOT] and edited [ABS, MAPPING] have the same count, but MAPPING has
            // no match, so the result is true.
            if (changedList.Count != initialList.Count)
            {
                return true;
            }
            else {
                foreach (MVCoordSys cp in changedList)  // changedList kann 3 Element haben Abbildung,Ortskurve,Normal
                {
                    MVCoordSys item = initialList.Find(x => x.csType == cp.csType);
                    if (item == null)
                    {
                        return true;    // new or diff
                    }
                    else
                    {
                        if (cp.differsFrom(item)) return true;
                    }
                }
                return false; 
            }
        }
        // ================================================================
        // Cancel Button
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close still passes through MVCosysForm_FormClosing, which turns an earlier applied
            // change into OK.
            Close();        // with dialogDataChanged ==false
        }
        // ---
        private void buttonApply_Click(object sender, EventArgs e)
        {
            string rc_StrErr;
            MVCoordSys cp;
            // ---
            try
            {
                // Parse errors are reported here; rule violations are reported inside
                // validationCheck, and in both cases the dialog stays open.
                cp = getDataItem(out rc_StrErr);
                if (rc_StrErr.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!" + "\r\n\r\n" + rc_StrErr, "Fehler");
                    return;
                }
                if (validationCheck(cp, out rc_StrErr))
                {
                    // An existing entry of the same type is overwritten in place with copyTo, so
                    // the list keeps that object and anyone holding it sees the new values.
                    MVCoordSys cp2 = pOrgCSList.Find(x => x.csType == cp.csType);
                    // set new item in list of coordsys
                    if (cp2 == null)
                    {
                        pOrgCSList.Add(cp);
                    }
                    else
                    {
                        cp.copyTo(cp2);
                    }

                    // ---
                    if (coordSysListDiffersFrom(pOrgCSList, initialCSList_ToCompare)) dialogDataChanged = true;
                }
               
            }
            catch (Exception e1)
            {
                showStdExceptionMessage(e1, "Bitte prüfen Sie Ihre Eingaben!");
            }
        }
        // ---
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string rc_StrErr;
            MVCoordSys cp;
            // ---
            try
            {
                // Same read, check and store steps as Apply, plus making the stored record the
                // model's current system.
                cp = getDataItem(out rc_StrErr);
                if (rc_StrErr.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!!" + "\r\n\r\n" + rc_StrErr, "Fehler");
                    return;
                }
                if (validationCheck(cp, out rc_StrErr))
                {
                    // ---
                    MVCoordSys cp2 = pOrgCSList.Find(x => x.csType == cp.csType);
                    // set new item in list of coordsys
                    if (cp2 == null) { 
                        pOrgCSList.Add(cp);
                        // The graphics get the list entry itself, so from now on the list and the
                        // displayed system share one object.
                        pOrgModel.mvGraphics.cs = cp;
                    }
                    else
                    {
                        cp.copyTo(cp2);
                        pOrgModel.mvGraphics.cs = cp2;
                    }
                    // set current coordsys at end cp 
                    // ---
                    // check if type == new type oder wenn andere typen geändert worden sind.
                    if (pOrgModel.mvGraphics.cs.csType != initialCS.csType || coordSysListDiffersFrom(pOrgCSList, initialCSList_ToCompare)) // new type 
                    {
                        DialogResult = DialogResult.OK;
                    }
                    // Reached only after valid input; invalid input keeps the dialog open.
                    Close();
                }
            }
            catch (Exception e1)
            {
                showStdExceptionMessage(e1, "Bitte prüfen Sie Ihre Eingaben!");
            }
        }

        // ================================================================
        // ---
        private void MVCosysForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The designer sets KeyPreview, so the form gets F1 and Escape before the focused
                // control does.
                if (e.KeyCode == Keys.F1)
                {
                    Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Koordinatensystem");
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    buttonCancel_Click(sender, null);      // cancel Button
                }
            }
            catch (Exception e1)
            {
                showStdExceptionMessage(e1);
            }
        }
        // ---
        private void MVCosysForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path (OK, Cancel, Escape, the window's close box) and only ever
            // raises the result to OK.
            if (dialogDataChanged) DialogResult = DialogResult.OK;
        }
        // ================================================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the controls are released
            // by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAxis = new System.Windows.Forms.Label();
            this.labelX0x = new System.Windows.Forms.Label();
            this.textBoxX0x = new System.Windows.Forms.TextBox();
            this.labelX0y = new System.Windows.Forms.Label();
            this.textBoxX0y = new System.Windows.Forms.TextBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelXmin = new System.Windows.Forms.Label();
            this.textBoxXmin = new System.Windows.Forms.TextBox();
            this.labelXmax = new System.Windows.Forms.Label();
            this.textBoxXmax = new System.Windows.Forms.TextBox();
            this.labelYmin = new System.Windows.Forms.Label();
            this.textBoxYmin = new System.Windows.Forms.TextBox();
            this.labelYmax = new System.Windows.Forms.Label();
            this.textBoxYmax = new System.Windows.Forms.TextBox();
            this.labelStyle = new System.Windows.Forms.Label();
            this.radioButtonXlinear = new System.Windows.Forms.RadioButton();
            this.radioButtonXlog = new System.Windows.Forms.RadioButton();
            this.radioButtonYlinear = new System.Windows.Forms.RadioButton();
            this.radioButtonYlog = new System.Windows.Forms.RadioButton();
            this.labelGrid = new System.Windows.Forms.Label();
            this.labelXstart = new System.Windows.Forms.Label();
            this.textBoxXstart = new System.Windows.Forms.TextBox();
            this.labelXdelta = new System.Windows.Forms.Label();
            this.textBoxXdelta = new System.Windows.Forms.TextBox();
            this.labelYstart = new System.Windows.Forms.Label();
            this.textBoxYstart = new System.Windows.Forms.TextBox();
            this.labelYdelta = new System.Windows.Forms.Label();
            this.textBoxYdelta = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxYStyle = new System.Windows.Forms.GroupBox();
            this.checkBoxYdB = new System.Windows.Forms.CheckBox();
            this.groupBoxXStyle = new System.Windows.Forms.GroupBox();
            this.labelx = new System.Windows.Forms.Label();
            this.labely = new System.Windows.Forms.Label();
            this.textBoxLabelx = new System.Windows.Forms.TextBox();
            this.textBoxLabely = new System.Windows.Forms.TextBox();
            this.checkBoxGridLines = new System.Windows.Forms.CheckBox();
            this.radioButtonTypeAbsValue = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeArgument = new System.Windows.Forms.RadioButton();
            this.radioButtonTypePlot = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeMapping = new System.Windows.Forms.RadioButton();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxYStyle.SuspendLayout();
            this.groupBoxXStyle.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAxis
            // 
            this.labelAxis.AutoSize = true;
            this.labelAxis.Location = new System.Drawing.Point(36, 160);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(46, 13);
            this.labelAxis.TabIndex = 0;
            this.labelAxis.Text = "Achsen:";
            // 
            // labelX0x
            // 
            this.labelX0x.AutoSize = true;
            this.labelX0x.Location = new System.Drawing.Point(92, 160);
            this.labelX0x.Name = "labelX0x";
            this.labelX0x.Size = new System.Drawing.Size(29, 13);
            this.labelX0x.TabIndex = 1;
            this.labelX0x.Text = "x0.x:";
            // 
            // textBoxX0x
            // 
            this.textBoxX0x.Location = new System.Drawing.Point(143, 157);
            this.textBoxX0x.MaxLength = 16;
            this.textBoxX0x.Name = "textBoxX0x";
            this.textBoxX0x.Size = new System.Drawing.Size(64, 20);
            this.textBoxX0x.TabIndex = 5;
            // 
            // labelX0y
            // 
            this.labelX0y.AutoSize = true;
            this.labelX0y.Location = new System.Drawing.Point(243, 160);
            this.labelX0y.Name = "labelX0y";
            this.labelX0y.Size = new System.Drawing.Size(29, 13);
            this.labelX0y.TabIndex = 3;
            this.labelX0y.Text = "x0.y:";
            // 
            // textBoxX0y
            // 
            this.textBoxX0y.Location = new System.Drawing.Point(294, 157);
            this.textBoxX0y.MaxLength = 16;
            this.textBoxX0y.Name = "textBoxX0y";
            this.textBoxX0y.Size = new System.Drawing.Size(64, 20);
            this.textBoxX0y.TabIndex = 15;
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.Location = new System.Drawing.Point(36, 241);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(46, 13);
            this.labelRange.TabIndex = 5;
            this.labelRange.Text = "Bereich:";
            // 
            // labelXmin
            // 
            this.labelXmin.AutoSize = true;
            this.labelXmin.Location = new System.Drawing.Point(92, 241);
            this.labelXmin.Name = "labelXmin";
            this.labelXmin.Size = new System.Drawing.Size(37, 13);
            this.labelXmin.TabIndex = 6;
            this.labelXmin.Text = "x_min:";
            // 
            // textBoxXmin
            // 
            this.textBoxXmin.Location = new System.Drawing.Point(143, 238);
            this.textBoxXmin.MaxLength = 16;
            this.textBoxXmin.Name = "textBoxXmin";
            this.textBoxXmin.Size = new System.Drawing.Size(64, 20);
            this.textBoxXmin.TabIndex = 7;
            // 
            // labelXmax
            // 
            this.labelXmax.AutoSize = true;
            this.labelXmax.Location = new System.Drawing.Point(92, 276);
            this.labelXmax.Name = "labelXmax";
            this.labelXmax.Size = new System.Drawing.Size(40, 13);
            this.labelXmax.TabIndex = 8;
            this.labelXmax.Text = "x_max:";
            // 
            // textBoxXmax
            // 
            this.textBoxXmax.Location = new System.Drawing.Point(143, 273);
            this.textBoxXmax.MaxLength = 16;
            this.textBoxXmax.Name = "textBoxXmax";
            this.textBoxXmax.Size = new System.Drawing.Size(64, 20);
            this.textBoxXmax.TabIndex = 8;
            // 
            // labelYmin
            // 
            this.labelYmin.AutoSize = true;
            this.labelYmin.Location = new System.Drawing.Point(243, 241);
            this.labelYmin.Name = "labelYmin";
            this.labelYmin.Size = new System.Drawing.Size(37, 13);
            this.labelYmin.TabIndex = 10;
            this.labelYmin.Text = "y_min:";
            // 
            // textBoxYmin
            // 
            this.textBoxYmin.Location = new System.Drawing.Point(294, 238);
            this.textBoxYmin.MaxLength = 16;
            this.textBoxYmin.Name = "textBoxYmin";
            this.textBoxYmin.Size = new System.Drawing.Size(64, 20);
            this.textBoxYmin.TabIndex = 17;
            // 
            // labelYmax
            // 
            this.labelYmax.AutoSize = true;
            this.labelYmax.Location = new System.Drawing.Point(243, 276);
            this.labelYmax.Name = "labelYmax";
            this.labelYmax.Size = new System.Drawing.Size(40, 13);
            this.labelYmax.TabIndex = 12;
            this.labelYmax.Text = "y_max:";
            // 
            // textBoxYmax
            // 
            this.textBoxYmax.Location = new System.Drawing.Point(294, 273);
            this.textBoxYmax.MaxLength = 16;
            this.textBoxYmax.Name = "textBoxYmax";
            this.textBoxYmax.Size = new System.Drawing.Size(64, 20);
            this.textBoxYmax.TabIndex = 18;
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(36, 322);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(37, 13);
            this.labelStyle.TabIndex = 14;
            this.labelStyle.Text = "Skala:";
            // 
            // radioButtonXlinear
            // 
            this.radioButtonXlinear.AutoSize = true;
            this.radioButtonXlinear.Checked = true;
            this.radioButtonXlinear.Location = new System.Drawing.Point(48, 21);
            this.radioButtonXlinear.Name = "radioButtonXlinear";
            this.radioButtonXlinear.Size = new System.Drawing.Size(50, 17);
            this.radioButtonXlinear.TabIndex = 10;
            this.radioButtonXlinear.TabStop = true;
            this.radioButtonXlinear.Text = "linear";
            this.radioButtonXlinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonXlog
            // 
            this.radioButtonXlog.AutoSize = true;
            this.radioButtonXlog.Location = new System.Drawing.Point(48, 44);
            this.radioButtonXlog.Name = "radioButtonXlog";
            this.radioButtonXlog.Size = new System.Drawing.Size(39, 17);
            this.radioButtonXlog.TabIndex = 11;
            this.radioButtonXlog.TabStop = true;
            this.radioButtonXlog.Text = "log";
            this.radioButtonXlog.UseVisualStyleBackColor = true;
            // 
            // radioButtonYlinear
            // 
            this.radioButtonYlinear.AutoSize = true;
            this.radioButtonYlinear.Checked = true;
            this.radioButtonYlinear.Location = new System.Drawing.Point(48, 21);
            this.radioButtonYlinear.Name = "radioButtonYlinear";
            this.radioButtonYlinear.Size = new System.Drawing.Size(50, 17);
            this.radioButtonYlinear.TabIndex = 20;
            this.radioButtonYlinear.TabStop = true;
            this.radioButtonYlinear.Text = "linear";
            this.radioButtonYlinear.UseVisualStyleBackColor = true;
            this.radioButtonYlinear.CheckedChanged += new System.EventHandler(this.radioButtonYlinear_CheckedChanged);
            // 
            // radioButtonYlog
            // 
            this.radioButtonYlog.AutoSize = true;
            this.radioButtonYlog.Location = new System.Drawing.Point(48, 44);
            this.radioButtonYlog.Name = "radioButtonYlog";
            this.radioButtonYlog.Size = new System.Drawing.Size(39, 17);
            this.radioButtonYlog.TabIndex = 21;
            this.radioButtonYlog.TabStop = true;
            this.radioButtonYlog.Text = "log";
            this.radioButtonYlog.UseVisualStyleBackColor = true;
            // 
            // labelGrid
            // 
            this.labelGrid.AutoSize = true;
            this.labelGrid.Location = new System.Drawing.Point(36, 388);
            this.labelGrid.Name = "labelGrid";
            this.labelGrid.Size = new System.Drawing.Size(35, 13);
            this.labelGrid.TabIndex = 19;
            this.labelGrid.Text = "Gitter:";
            // 
            // labelXstart
            // 
            this.labelXstart.AutoSize = true;
            this.labelXstart.Location = new System.Drawing.Point(92, 388);
            this.labelXstart.Name = "labelXstart";
            this.labelXstart.Size = new System.Drawing.Size(41, 13);
            this.labelXstart.TabIndex = 20;
            this.labelXstart.Text = "x_start:";
            // 
            // textBoxXstart
            // 
            this.textBoxXstart.Location = new System.Drawing.Point(143, 385);
            this.textBoxXstart.MaxLength = 16;
            this.textBoxXstart.Name = "textBoxXstart";
            this.textBoxXstart.Size = new System.Drawing.Size(64, 20);
            this.textBoxXstart.TabIndex = 12;
            // 
            // labelXdelta
            // 
            this.labelXdelta.AutoSize = true;
            this.labelXdelta.Location = new System.Drawing.Point(92, 423);
            this.labelXdelta.Name = "labelXdelta";
            this.labelXdelta.Size = new System.Drawing.Size(33, 13);
            this.labelXdelta.TabIndex = 22;
            this.labelXdelta.Text = "delta:";
            // 
            // textBoxXdelta
            // 
            this.textBoxXdelta.Location = new System.Drawing.Point(143, 420);
            this.textBoxXdelta.MaxLength = 16;
            this.textBoxXdelta.Name = "textBoxXdelta";
            this.textBoxXdelta.Size = new System.Drawing.Size(64, 20);
            this.textBoxXdelta.TabIndex = 14;
            // 
            // labelYstart
            // 
            this.labelYstart.AutoSize = true;
            this.labelYstart.Location = new System.Drawing.Point(243, 388);
            this.labelYstart.Name = "labelYstart";
            this.labelYstart.Size = new System.Drawing.Size(41, 13);
            this.labelYstart.TabIndex = 24;
            this.labelYstart.Text = "y_start:";
            // 
            // textBoxYstart
            // 
            this.textBoxYstart.Location = new System.Drawing.Point(294, 385);
            this.textBoxYstart.MaxLength = 16;
            this.textBoxYstart.Name = "textBoxYstart";
            this.textBoxYstart.Size = new System.Drawing.Size(64, 20);
            this.textBoxYstart.TabIndex = 23;
            // 
            // labelYdelta
            // 
            this.labelYdelta.AutoSize = true;
            this.labelYdelta.Location = new System.Drawing.Point(243, 423);
            this.labelYdelta.Name = "labelYdelta";
            this.labelYdelta.Size = new System.Drawing.Size(33, 13);
            this.labelYdelta.TabIndex = 26;
            this.labelYdelta.Text = "delta:";
            // 
            // textBoxYdelta
            // 
            this.textBoxYdelta.Location = new System.Drawing.Point(294, 420);
            this.textBoxYdelta.MaxLength = 16;
            this.textBoxYdelta.Name = "textBoxYdelta";
            this.textBoxYdelta.Size = new System.Drawing.Size(64, 20);
            this.textBoxYdelta.TabIndex = 24;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(39, 473);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(287, 473);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(100, 23);
            this.buttonOk.TabIndex = 27;
            this.buttonOk.Text = "ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxYStyle
            // 
            this.groupBoxYStyle.Controls.Add(this.checkBoxYdB);
            this.groupBoxYStyle.Controls.Add(this.radioButtonYlinear);
            this.groupBoxYStyle.Controls.Add(this.radioButtonYlog);
            this.groupBoxYStyle.Location = new System.Drawing.Point(246, 299);
            this.groupBoxYStyle.Name = "groupBoxYStyle";
            this.groupBoxYStyle.Size = new System.Drawing.Size(161, 80);
            this.groupBoxYStyle.TabIndex = 19;
            this.groupBoxYStyle.TabStop = false;
            // 
            // checkBoxYdB
            // 
            this.checkBoxYdB.AutoSize = true;
            this.checkBoxYdB.Location = new System.Drawing.Point(102, 45);
            this.checkBoxYdB.Name = "checkBoxYdB";
            this.checkBoxYdB.Size = new System.Drawing.Size(39, 17);
            this.checkBoxYdB.TabIndex = 22;
            this.checkBoxYdB.Text = "dB";
            this.checkBoxYdB.UseVisualStyleBackColor = true;
            // 
            // groupBoxXStyle
            // 
            this.groupBoxXStyle.Controls.Add(this.radioButtonXlog);
            this.groupBoxXStyle.Controls.Add(this.radioButtonXlinear);
            this.groupBoxXStyle.Location = new System.Drawing.Point(95, 299);
            this.groupBoxXStyle.Name = "groupBoxXStyle";
            this.groupBoxXStyle.Size = new System.Drawing.Size(112, 80);
            this.groupBoxXStyle.TabIndex = 9;
            this.groupBoxXStyle.TabStop = false;
            // 
            // labelx
            // 
            this.labelx.AutoSize = true;
            this.labelx.Location = new System.Drawing.Point(92, 195);
            this.labelx.Name = "labelx";
            this.labelx.Size = new System.Drawing.Size(44, 13);
            this.labelx.TabIndex = 5;
            this.labelx.Text = "Label x:";
            // 
            // labely
            // 
            this.labely.AutoSize = true;
            this.labely.Location = new System.Drawing.Point(243, 195);
            this.labely.Name = "labely";
            this.labely.Size = new System.Drawing.Size(44, 13);
            this.labely.TabIndex = 6;
            this.labely.Text = "Label y:";
            // 
            // textBoxLabelx
            // 
            this.textBoxLabelx.Location = new System.Drawing.Point(143, 192);
            this.textBoxLabelx.MaxLength = 16;
            this.textBoxLabelx.Name = "textBoxLabelx";
            this.textBoxLabelx.Size = new System.Drawing.Size(64, 20);
            this.textBoxLabelx.TabIndex = 6;
            // 
            // textBoxLabely
            // 
            this.textBoxLabely.Location = new System.Drawing.Point(294, 192);
            this.textBoxLabely.MaxLength = 16;
            this.textBoxLabely.Name = "textBoxLabely";
            this.textBoxLabely.Size = new System.Drawing.Size(64, 20);
            this.textBoxLabely.TabIndex = 16;
            // 
            // checkBoxGridLines
            // 
            this.checkBoxGridLines.AutoSize = true;
            this.checkBoxGridLines.Checked = true;
            this.checkBoxGridLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGridLines.Location = new System.Drawing.Point(39, 422);
            this.checkBoxGridLines.Name = "checkBoxGridLines";
            this.checkBoxGridLines.Size = new System.Drawing.Size(54, 17);
            this.checkBoxGridLines.TabIndex = 13;
            this.checkBoxGridLines.Text = "Linien";
            this.checkBoxGridLines.UseVisualStyleBackColor = true;
            // 
            // radioButtonTypeAbsValue
            // 
            this.radioButtonTypeAbsValue.AutoSize = true;
            this.radioButtonTypeAbsValue.Location = new System.Drawing.Point(48, 19);
            this.radioButtonTypeAbsValue.Name = "radioButtonTypeAbsValue";
            this.radioButtonTypeAbsValue.Size = new System.Drawing.Size(74, 17);
            this.radioButtonTypeAbsValue.TabIndex = 1;
            this.radioButtonTypeAbsValue.TabStop = true;
            this.radioButtonTypeAbsValue.Text = "Betrag (|z|)";
            this.radioButtonTypeAbsValue.UseVisualStyleBackColor = true;
            this.radioButtonTypeAbsValue.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypeArgument
            // 
            this.radioButtonTypeArgument.AutoSize = true;
            this.radioButtonTypeArgument.Location = new System.Drawing.Point(48, 42);
            this.radioButtonTypeArgument.Name = "radioButtonTypeArgument";
            this.radioButtonTypeArgument.Size = new System.Drawing.Size(93, 17);
            this.radioButtonTypeArgument.TabIndex = 2;
            this.radioButtonTypeArgument.TabStop = true;
            this.radioButtonTypeArgument.Text = "Argument (phi)";
            this.radioButtonTypeArgument.UseVisualStyleBackColor = true;
            this.radioButtonTypeArgument.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypePlot
            // 
            this.radioButtonTypePlot.AutoSize = true;
            this.radioButtonTypePlot.Location = new System.Drawing.Point(48, 65);
            this.radioButtonTypePlot.Name = "radioButtonTypePlot";
            this.radioButtonTypePlot.Size = new System.Drawing.Size(126, 17);
            this.radioButtonTypePlot.TabIndex = 3;
            this.radioButtonTypePlot.TabStop = true;
            this.radioButtonTypePlot.Text = "Ortskurve (Im{}/Re{})";
            this.radioButtonTypePlot.UseVisualStyleBackColor = true;
            this.radioButtonTypePlot.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypeMapping
            // 
            this.radioButtonTypeMapping.AutoSize = true;
            this.radioButtonTypeMapping.Location = new System.Drawing.Point(48, 88);
            this.radioButtonTypeMapping.Name = "radioButtonTypeMapping";
            this.radioButtonTypeMapping.Size = new System.Drawing.Size(177, 17);
            this.radioButtonTypeMapping.TabIndex = 4;
            this.radioButtonTypeMapping.TabStop = true;
            this.radioButtonTypeMapping.Text = "Abbildung ( Im{z(w)} / Re{z(w)} )";
            this.radioButtonTypeMapping.UseVisualStyleBackColor = true;
            this.radioButtonTypeMapping.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.radioButtonTypeArgument);
            this.groupBoxType.Controls.Add(this.radioButtonTypeMapping);
            this.groupBoxType.Controls.Add(this.radioButtonTypeAbsValue);
            this.groupBoxType.Controls.Add(this.radioButtonTypePlot);
            this.groupBoxType.Location = new System.Drawing.Point(95, 16);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(263, 123);
            this.groupBoxType.TabIndex = 1;
            this.groupBoxType.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Typ:";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(162, 473);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 26;
            this.buttonApply.Text = "übernehmen";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // MVCosysForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 529);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.checkBoxGridLines);
            this.Controls.Add(this.textBoxLabely);
            this.Controls.Add(this.textBoxLabelx);
            this.Controls.Add(this.labely);
            this.Controls.Add(this.labelx);
            this.Controls.Add(this.groupBoxXStyle);
            this.Controls.Add(this.groupBoxYStyle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxYdelta);
            this.Controls.Add(this.labelYdelta);
            this.Controls.Add(this.textBoxYstart);
            this.Controls.Add(this.labelYstart);
            this.Controls.Add(this.textBoxXdelta);
            this.Controls.Add(this.labelXdelta);
            this.Controls.Add(this.textBoxXstart);
            this.Controls.Add(this.labelXstart);
            this.Controls.Add(this.labelGrid);
            this.Controls.Add(this.labelStyle);
            this.Controls.Add(this.textBoxYmax);
            this.Controls.Add(this.labelYmax);
            this.Controls.Add(this.textBoxYmin);
            this.Controls.Add(this.labelYmin);
            this.Controls.Add(this.textBoxXmax);
            this.Controls.Add(this.labelXmax);
            this.Controls.Add(this.textBoxXmin);
            this.Controls.Add(this.labelXmin);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.textBoxX0y);
            this.Controls.Add(this.labelX0y);
            this.Controls.Add(this.textBoxX0x);
            this.Controls.Add(this.labelX0x);
            this.Controls.Add(this.labelAxis);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(451, 568);
            this.MinimumSize = new System.Drawing.Size(451, 568);
            this.Name = "MVCosysForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koordinatensystem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MVCosysForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVCosysForm_KeyDown);
            this.groupBoxYStyle.ResumeLayout(false);
            this.groupBoxYStyle.PerformLayout();
            this.groupBoxXStyle.ResumeLayout(false);
            this.groupBoxXStyle.PerformLayout();
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
