/*
 * Lets the user edit the line appearance of plots on private copies, and hands the copies back to
 * the caller's list only on OK. The constructor copies each plot through getCopy, fills the name
 * box and selects the first entry. That selection fires the handler that loads the chosen plot's
 * pen into the U controls and, for mappings, into the V controls. The Set button validates those
 * controls, writes them into the copy's pen objects and raises dialogDataChanged. OK moves the
 * copies into the caller's list and reports DialogResult.OK only if Set has written at least once;
 * Cancel or Escape drops the copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace IxleNia 
{
  public class MVFormAppearance : Form
  {
    private IContainer components = null;
    private Label labelName;
    private Label labelUColor;
    private Label labelUStyle;
    private Label labelUCurve;
    private Label labelUWidth;
    private ComboBox comboBoxName;
    private ComboBox comboBoxUColor;
    private ComboBox comboBoxUStyle;
    private ComboBox comboBoxUCurve;
    private TextBox textBoxUWidth;
    private Button buttonSet;
    private Button buttonCancel;
    private Button buttonOk;
    private GroupBox groupBoxU;
    private GroupBox groupBoxV;
    private ComboBox comboBoxVStyle;
    private Label labelVColor;
    private Label labelVStyle;
    private Label labelVCurve;
    private TextBox textBoxVWidth;
    private Label labelVWidth;
    private ComboBox comboBoxVCurve;
    private ComboBox comboBoxVColor;

    /// <summary>
    /// Curve choices for functions. The combo lists the names in array order, so a combo index maps
    /// straight back to the entry with the same index here.
    /// </summary>
    public static readonly MVComboCurveStyle[] fctCurve = new MVComboCurveStyle[] {
                new MVComboCurveStyle("linear", MVPen.MVCurveStyle.MVLINEAR),
                new MVComboCurveStyle("stairs", MVPen.MVCurveStyle.MVSTAIRS),
                new MVComboCurveStyle("crosses", MVPen.MVCurveStyle.MVCROSSES),
                new MVComboCurveStyle("circles", MVPen.MVCurveStyle.MVCIRCLES),
                new MVComboCurveStyle("vertical bars", MVPen.MVCurveStyle.MVBARS_VERTICAL)};
    /// <summary>
    /// Curve choices for datasets, used exactly like fctCurve.
    /// </summary>
    public static readonly MVComboCurveStyle[] dsCurve = new MVComboCurveStyle[] {
                new MVComboCurveStyle("linear", MVPen.MVCurveStyle.MVLINEAR),
                new MVComboCurveStyle("stairs", MVPen.MVCurveStyle.MVSTAIRS),
                new MVComboCurveStyle("crosses", MVPen.MVCurveStyle.MVCROSSES),
                new MVComboCurveStyle("circles", MVPen.MVCurveStyle.MVCIRCLES),
                new MVComboCurveStyle("vertical bars", MVPen.MVCurveStyle.MVBARS_VERTICAL)};
    /// <summary>
    /// Mappings are offered linear curves only. A mapping pen with any other curve style finds no
    /// match, so its curve combo stays unselected until the user picks an entry.
    /// </summary>
    private static readonly MVComboCurveStyle[] mapCurve = new MVComboCurveStyle[] {
                new MVComboCurveStyle("linear", MVPen.MVCurveStyle.MVLINEAR) };

    /// <summary>
    /// Colours are kept as name strings. The selection handler matches a pen's color string against
    /// these with a case-sensitive compare, and Set writes the chosen name back, so a pen's colour
    /// must spell one of these exactly to be preselected.
    /// </summary>
    private string[] fctColors = new string[] { "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
    /// <summary>
    /// Dash choices: the display name goes into the combo, and Set reads the DashStyle back by the
    /// same index.
    /// </summary>
    private MVComboDashStyle[] fctStyle = new MVComboDashStyle[] {
                new MVComboDashStyle("solid", System.Drawing.Drawing2D.DashStyle.Solid),
                new MVComboDashStyle("dash", System.Drawing.Drawing2D.DashStyle.Dash),
                new MVComboDashStyle("dot", System.Drawing.Drawing2D.DashStyle.Dot),};

    private string[] dsColors = new string[] { "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
    private MVComboDashStyle[] dsStyle = new MVComboDashStyle[] {
                new MVComboDashStyle("solid", System.Drawing.Drawing2D.DashStyle.Solid),
                new MVComboDashStyle("dash", System.Drawing.Drawing2D.DashStyle.Dash),
                new MVComboDashStyle("dot", System.Drawing.Drawing2D.DashStyle.Dot),};

    private string[] mapColors = new string[] { "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
    private MVComboDashStyle[] mapStyle = new MVComboDashStyle[] {
                new MVComboDashStyle("solid", System.Drawing.Drawing2D.DashStyle.Solid),
                new MVComboDashStyle("dash", System.Drawing.Drawing2D.DashStyle.Dash),
                new MVComboDashStyle("dot", System.Drawing.Drawing2D.DashStyle.Dot),};

    /// <summary>
    /// Working copies edited by the dialog; every lookup and every Set write goes to these and
    /// never to the caller's plots.
    /// </summary>
    private List<MVSinglePlot> localPlotList;
    /// <summary>
    /// The caller's list, left untouched until OK. OK refills this same list object, so the caller
    /// sees the result without a return value.
    /// </summary>
    private List<MVSinglePlot> pOrgPlotList;

    /// <summary>
    /// Becomes true only after Set has written at least one pen; OK uses it to decide whether to
    /// report DialogResult.OK.
    /// </summary>
    private bool dialogDataChanged;

    /// <summary>
    /// Inclusive width bounds checked by both validation methods: 0 and 25 are accepted, 25.5 is
    /// rejected.
    /// </summary>
    private const float MIN_LINEWIDTH = 0.0f;
    private const float MAX_LINEWIDTH = 25.0f;

    /// <summary>
    /// Per-kind tallies, recomputed on every updateComboBoxName call.
    /// </summary>
    private int fctCount = 0;
    private int dsCount = 0;
    private int mapCount = 0;

    public const string Const_Fct_Qualifier = " (Fkt.)";
    public const string Const_Dataset_Qualifier = " (Datenr.)";
    public const string Const_Map_Qualifier = " (Abb.)";

    /// <summary>
    /// Pairs a display name with a DashStyle, so the combo can show text while Set reads the
    /// drawing value by index.
    /// </summary>
    private class MVComboDashStyle
    {
      public string name;
      public System.Drawing.Drawing2D.DashStyle dashStyle;

      public MVComboDashStyle(string v, System.Drawing.Drawing2D.DashStyle s)
      {
        name = v;
        dashStyle = s;
      }
    }
    /// <summary>
    /// Same pairing for curve styles; public because fctCurve and dsCurve expose it.
    /// </summary>
    public class MVComboCurveStyle
    {
      public string name;
      public MVPen.MVCurveStyle curveStyle;

      public MVComboCurveStyle(string v, MVPen.MVCurveStyle s)
      {
        name = v;
        curveStyle = s;
      }
    }

    public MVFormAppearance(object sender, List<MVSinglePlot> pOSPL)
    {
      InitializeComponent();
      this.Icon = new Icon(GetType(), "IxleNia_Icon18.ico");
      localPlotList = new List<MVSinglePlot>();
      pOrgPlotList = pOSPL;
      dialogDataChanged = false;

      // A null list leaves the name box empty, so the handlers find nothing to edit.
      if (pOrgPlotList != null)
        foreach (MVSinglePlot msp in pOrgPlotList)
          localPlotList.Add(msp.getCopy());

      // Selecting index 0 raises SelectedIndexChanged, which fills the style controls for the
      // first plot. With no plots the box stays empty and the controls stay blank.
      updateComboBoxName();
      if (comboBoxName.Items.Count > 0)
        comboBoxName.SelectedIndex = 0;

      // Cleared once more after the first plot is loaded, so only a later Set can mark the dialog
      // as changed.
      dialogDataChanged = false;
    }

    /// <summary>
    /// All handlers report caught exceptions through here, with an optional lead line.
    /// </summary>
    private void showStdExceptionMessage(System.Exception exc, string msgFirst = "")
    {
      MVVarious.showStdExceptionMessage(exc, msgFirst);
    }

    /// <summary>
    /// Rebuilds the name list from the working copies in three passes, so all functions come first,
    /// then datasets, then mappings, whatever their order in localPlotList. For example, [map A,
    /// fct B, ds C] is shown as B, C, A. Later lookups go by name, not by this position.
    /// </summary>
    private void updateComboBoxName()
    {
      fctCount = 0;
      dsCount = 0;
      mapCount = 0;
      comboBoxName.Items.Clear();

      foreach (MVSinglePlot sp in localPlotList)
        if (sp.isFunction())
        {
          comboBoxName.Items.Add(sp.name);
          fctCount++;
        }
      foreach (MVSinglePlot sp in localPlotList)
        if (sp.isDataset())
        {
          comboBoxName.Items.Add(sp.name);
          dsCount++;
        }
      foreach (MVSinglePlot sp in localPlotList)
        if (sp.isMapping())
        {
          comboBoxName.Items.Add(sp.name);
          mapCount++;
        }


    }

    /// <summary>
    /// Collects every problem instead of stopping at the first, one tab-indented line each, so the
    /// user sees them all in one message. For example, no colour selected plus width "30" gives two
    /// lines. Returns true only when no problem was found.
    /// </summary>
    private bool validationUCheck(out string rc_Str)
    {
      rc_Str = String.Empty;

      if (comboBoxUColor.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Keine gültige Farbe ausgewählt!\r\n";
      if (comboBoxUStyle.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Kein gültiger Stil ausgewählt!\r\n";
      if (comboBoxUCurve.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Keine gültige Kurve ausgewählt!\r\n";

      Double dContent;
      if (!MVExpression.getDoubleFromString(textBoxUWidth.Text, out dContent))
        rc_Str = rc_Str + "\t- Formatfehler bei der Breite!\r\n";
      float fContent = (float)dContent;
      // The test runs on the value after it has been narrowed to float, the type written into the
      // pen; both bounds count as valid.
      if (fContent < MIN_LINEWIDTH || fContent > MAX_LINEWIDTH)
        rc_Str = rc_Str + "\t- Breite nicht im gültigen Bereich [" + MIN_LINEWIDTH.ToString() + " , " + MAX_LINEWIDTH.ToString() + "]!\r\n";

      return (rc_Str.Length == 0);
    }
    /// <summary>
    /// Mirror of validationUCheck for the second pen of a mapping; its messages name the v group so
    /// the user knows which set of lines is meant.
    /// </summary>
    private bool validationVCheck(out string rc_Str)
    {
      rc_Str = String.Empty;

      if (comboBoxVColor.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Keine gültige Farbe ausgewählt (bei v=konst.)!\r\n";
      if (comboBoxVStyle.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Kein gültiger Stil ausgewählt (bei v=konst.)!\r\n";
      if (comboBoxVCurve.SelectedIndex < 0)
        rc_Str = rc_Str + "\t- Keine gültige Kurve ausgewählt (bei v=konst.)!\r\n";

      Double dContent;
      if (!MVExpression.getDoubleFromString(textBoxVWidth.Text, out dContent))
        rc_Str = rc_Str + "\t- Formatfehler bei der Breite (bei v=konst.)!\r\n";
      float fContent = (float)dContent;
      if (fContent < MIN_LINEWIDTH || fContent > MAX_LINEWIDTH)
        rc_Str = rc_Str + "\t- Breite (bei v=konst.) nicht im gültigen Bereich [" + MIN_LINEWIDTH.ToString() + " , " + MAX_LINEWIDTH.ToString() + "]!\r\n";

      return (rc_Str.Length == 0);
    }

    /// <summary>
    /// Loads the selected plot's pen or pens into the controls. It picks the option tables by plot
    /// kind, refills each combo from those tables and preselects the entry equal to the pen's
    /// current value.
    /// </summary>
    private void comboBoxName_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Ignores the states where nothing is selected or the selected text is empty.
        if (comboBoxName.SelectedIndex == -1) return;
        if (comboBoxName.Text.Length == 0) return;


        int iCount = 0;

        string[] colors;
        MVComboDashStyle[] styles;
        MVComboCurveStyle[] curve;

        int iColor = -1;
        int iStyle = -1;
        int iCurve = -1;

        MVPen localPenU;
        MVPen localPenV;


        // suche nach dem Namen
        string name = (comboBoxName.SelectedItem == null)
                    ? String.Empty : comboBoxName.SelectedItem.ToString();
        // Lookup is by exact, case-sensitive name; with duplicate names, Find returns the first
        // match.
        MVSinglePlot singlePlot = localPlotList.Find(x => String.Compare(x.name, name) == 0);

        // singlePlot is null when the name is not found. All the ?. comparisons then fail, and the
        // handler returns before touching the controls.
        if (singlePlot?.isFunction() == true)
  			{
  				localPenU = singlePlot.mvPen;
  				localPenV = null;
  				colors = fctColors;
  				styles = fctStyle;
          curve = fctCurve;
          groupBoxU.Text = "Linie";
          groupBoxV.Text = string.Empty;
  			}
  			else if (singlePlot?.isDataset() == true)
  			{
  				localPenU = singlePlot.mvPen;
  				localPenV = null;
  				colors = dsColors;
  				styles = dsStyle;
          curve = dsCurve;
          groupBoxU.Text = "Linie";
          groupBoxV.Text = string.Empty;
        }
  			else if (singlePlot?.isMapping() == true)
        {
          // Mappings carry two pens, one for lines of constant u and one for lines of constant v.
          // The group titles follow the notation, so polar mappings show r and phi.
          localPenU = ((MVMapDefinition) singlePlot).mvPenUConst;
          localPenV = ((MVMapDefinition) singlePlot).mvPenVConst;
  				colors = mapColors;
  				styles = mapStyle;
          curve = mapCurve;
          if (((MVMapDefinition) singlePlot).notation == MVMapDefinition.mvMapNotation.POLAR)
  				{
  					groupBoxU.Text = "Linien r=konst.";
  					groupBoxV.Text = "Linien phi=konst.";
  				}
  				else
  				{
  					groupBoxU.Text = "Linien u=konst.";
  					groupBoxV.Text = "Linien v=konst.";
  				}
        }
  			else 
  				return;

			// Balken U
			comboBoxUColor.Items.Clear();
			// Each loop fills a combo and remembers the index whose value matches the pen. With no
			// match the index stays -1 and the combo is shown unselected, which validationUCheck
			// later reports.
			for (iCount = 0; iCount < colors.Length; iCount++)
			{
				comboBoxUColor.Items.Add(colors[iCount]);
				if (String.Compare(localPenU.color, colors[iCount]) == 0)
					iColor = iCount;
			}

			comboBoxUStyle.Items.Clear();
			for (iCount = 0; iCount < styles.Length; iCount++)
			{
				comboBoxUStyle.Items.Add(styles[iCount].name);
				if (localPenU.dashStyle == styles[iCount].dashStyle)
					iStyle = iCount;
			}

			comboBoxUCurve.Items.Clear();
			for (iCount = 0; iCount < curve.Length; iCount++)
			{
				comboBoxUCurve.Items.Add(curve[iCount].name);
				if (localPenU.curveStyle == curve[iCount].curveStyle)
					iCurve = iCount;
			}
			// Selection is set only after the items exist, because SelectedIndex must lie within
			// Items.
			comboBoxUColor.SelectedIndex = iColor;
			comboBoxUStyle.SelectedIndex = iStyle;
			comboBoxUCurve.SelectedIndex = iCurve;

			// The width is formatted with MVExpression.cultureProvider; Set reads it back through
			// MVExpression.getDoubleFromString.
			textBoxUWidth.Text = localPenU.width.ToString(MVExpression.cultureProvider);


			// Balken V
			if (localPenV != null)
			{

				// Functions and datasets have no second pen, so the else branch disables the V
				// group; a mapping enables it again here.
				groupBoxV.Enabled = true;
				comboBoxVColor.Enabled = true;
				comboBoxVCurve.Enabled = true;
				comboBoxVStyle.Enabled = true;
				textBoxVWidth.Enabled = true;

				iColor = iStyle = iCurve = -1;
				comboBoxVColor.Items.Clear();
				for (iCount = 0; iCount < colors.Length; iCount++)
				{
					comboBoxVColor.Items.Add(colors[iCount]);
					if (String.Compare(localPenV.color, colors[iCount]) == 0)
						iColor = iCount;
				}

				comboBoxVStyle.Items.Clear();
				for (iCount = 0; iCount < styles.Length; iCount++)
				{
					comboBoxVStyle.Items.Add(styles[iCount].name);
					if (localPenV.dashStyle == styles[iCount].dashStyle)
						iStyle = iCount;
				}

				comboBoxVCurve.Items.Clear();
				for (iCount = 0; iCount < curve.Length; iCount++)
				{
					comboBoxVCurve.Items.Add(curve[iCount].name);
					if (localPenV.curveStyle == curve[iCount].curveStyle)
						iCurve = iCount;
				}
				comboBoxVColor.SelectedIndex = iColor;
				comboBoxVStyle.SelectedIndex = iStyle;
				comboBoxVCurve.SelectedIndex = iCurve;

				textBoxVWidth.Text = localPenV.width.ToString(MVExpression.cultureProvider);

			}
			else
			{
				groupBoxV.Enabled = false;
				comboBoxVColor.Enabled = false;
				comboBoxVCurve.Enabled = false;
				comboBoxVStyle.Enabled = false;
				textBoxVWidth.Enabled = false;
			}

      }
      catch (System.Exception exc)
      {
        showStdExceptionMessage(exc, String.Empty);
      }
    }

    /// <summary>
    /// Writes the controls into the pens of the selected working copy. The pens are the objects
    /// held by that copy, so assigning their fields edits the copy in place.
    /// </summary>
    private void buttonSet_Click(object sender, System.EventArgs e)
    {
      string[] colors = null;
      MVComboDashStyle[] styles = null;
      MVComboCurveStyle[] curve = null;
      string rc_Str;

      MVPen mvpU = null;
      MVPen mvpV = null;

      try
      {
        if (comboBoxName.Items.Count == 0) return;

        // suche nach dem Namen
        string name = (comboBoxName.SelectedItem == null)
                    ? String.Empty : comboBoxName.SelectedItem.ToString();
        MVSinglePlot? singlePlot = localPlotList.Find(x => String.Compare(x.name, name) == 0);

        if (singlePlot?.isFunction() == true)
        {
          mvpU = singlePlot.mvPen;
          colors = fctColors;
          styles = fctStyle;
          curve = fctCurve;
        }
        else if (singlePlot?.isDataset() == true)
        {
          mvpU = singlePlot.mvPen;
          colors = dsColors;
          styles = dsStyle;
          curve = dsCurve;
        }
        else if (singlePlot?.isMapping() == true)
        {
          mvpU = ((MVMapDefinition) singlePlot).mvPenUConst;
          mvpV = ((MVMapDefinition) singlePlot).mvPenVConst;
          colors = mapColors;
          styles = mapStyle;
          curve = mapCurve;
        }
        else
        {
          // With nothing selected both pens stay null, so after this message the checks and writes
          // below are all skipped.
          MessageBox.Show("Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!");
        }


        


        // Both groups are validated before any field is written, so a bad V entry also leaves the
        // U pen unchanged.
        if ((mvpU != null) && !validationUCheck(out rc_Str))
        {
          MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str);
          return;
        }
        if ((mvpV != null) && !validationVCheck(out rc_Str))
        {
          MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str);
          return;
        }


        // Balken U
        if (mvpU != null)
        {

          // Validation has already rejected a -1 index, and each combo was filled from the same
          // table indexed here, so position i names entry i.
          mvpU.color = colors[comboBoxUColor.SelectedIndex];
          mvpU.dashStyle = styles[comboBoxUStyle.SelectedIndex].dashStyle;
          mvpU.curveStyle = curve[comboBoxUCurve.SelectedIndex].curveStyle;

          // The parse result is not checked again because validationUCheck has just accepted the
          // same text.
          MVExpression.getDoubleFromString(textBoxUWidth.Text, out double dWidth);
          mvpU.width = (float)dWidth;

          dialogDataChanged = true;
        }

        // Balken V
        if (mvpV != null)
        {
          mvpV.color = colors[comboBoxVColor.SelectedIndex];
          mvpV.dashStyle = styles[comboBoxVStyle.SelectedIndex].dashStyle;
          mvpV.curveStyle = curve[comboBoxVCurve.SelectedIndex].curveStyle;

          MVExpression.getDoubleFromString(textBoxVWidth.Text, out double dWidth);
          mvpV.width = (float)dWidth;

          dialogDataChanged = true;
        }

      }
      catch (System.Exception exc)
      {
        showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
      }
    }

    /// <summary>
    /// Drops the working copies. The caller's list was never touched, so nothing from this session
    /// reaches it.
    /// </summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      try 
      { 
        localPlotList.Clear();

        Close();
      }
      catch (System.Exception exc)
      {
        showStdExceptionMessage(exc, String.Empty);
      }
    }

    private void buttonOk_Click(object sender, System.EventArgs e)
    {
      try 
      {
        // The caller's list is refilled in place with the copies. Its former plot objects are
        // therefore replaced by new ones, even when Set was never pressed.
        pOrgPlotList?.Clear();
        foreach (MVSinglePlot msp in localPlotList)
          pOrgPlotList?.Add(msp);

        // Only the local list's references are removed; the copies now live on in the caller's
        // list.
        localPlotList.Clear();

        // Without a successful Set the result is not set to OK, so the caller can tell that no
        // style changed.
        if (dialogDataChanged)
          DialogResult = DialogResult.OK;
        Close();
      }
      catch (System.Exception exc)
      {
        showStdExceptionMessage(exc, String.Empty);
      }
    }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form even while a combo or text box has focus. F1
    /// opens the help file's keyword index at this dialog's topic, and Escape acts like the cancel
    /// button.
    /// </summary>
    private void MVAppearanceForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Zeichenstile");
        return;
      }
      if (e.KeyCode == Keys.Escape)
      {
        buttonCancel_Click(sender, null);
        return;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container's components before the base form disposes its controls.
      if (disposing && (components != null))
      {
        components.Dispose();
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
			this.labelName = new System.Windows.Forms.Label();
			this.labelUColor = new System.Windows.Forms.Label();
			this.labelUStyle = new System.Windows.Forms.Label();
			this.labelUCurve = new System.Windows.Forms.Label();
			this.labelUWidth = new System.Windows.Forms.Label();
			this.comboBoxName = new System.Windows.Forms.ComboBox();
			this.comboBoxUColor = new System.Windows.Forms.ComboBox();
			this.comboBoxUStyle = new System.Windows.Forms.ComboBox();
			this.comboBoxUCurve = new System.Windows.Forms.ComboBox();
			this.textBoxUWidth = new System.Windows.Forms.TextBox();
			this.buttonSet = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.groupBoxU = new System.Windows.Forms.GroupBox();
			this.groupBoxV = new System.Windows.Forms.GroupBox();
			this.comboBoxVStyle = new System.Windows.Forms.ComboBox();
			this.labelVColor = new System.Windows.Forms.Label();
			this.labelVStyle = new System.Windows.Forms.Label();
			this.labelVCurve = new System.Windows.Forms.Label();
			this.textBoxVWidth = new System.Windows.Forms.TextBox();
			this.labelVWidth = new System.Windows.Forms.Label();
			this.comboBoxVCurve = new System.Windows.Forms.ComboBox();
			this.comboBoxVColor = new System.Windows.Forms.ComboBox();
			this.groupBoxU.SuspendLayout();
			this.groupBoxV.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(39, 35);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(38, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name:";
			// 
			// labelUColor
			// 
			this.labelUColor.AutoSize = true;
			this.labelUColor.Location = new System.Drawing.Point(17, 37);
			this.labelUColor.Name = "labelUColor";
			this.labelUColor.Size = new System.Drawing.Size(37, 13);
			this.labelUColor.TabIndex = 3;
			this.labelUColor.Text = "Farbe:";
			// 
			// labelUStyle
			// 
			this.labelUStyle.AutoSize = true;
			this.labelUStyle.Location = new System.Drawing.Point(17, 76);
			this.labelUStyle.Name = "labelUStyle";
			this.labelUStyle.Size = new System.Drawing.Size(24, 13);
			this.labelUStyle.TabIndex = 4;
			this.labelUStyle.Text = "Stil:";
			// 
			// labelUCurve
			// 
			this.labelUCurve.AutoSize = true;
			this.labelUCurve.Location = new System.Drawing.Point(17, 115);
			this.labelUCurve.Name = "labelUCurve";
			this.labelUCurve.Size = new System.Drawing.Size(38, 13);
			this.labelUCurve.TabIndex = 5;
			this.labelUCurve.Text = "Kurve:";
			// 
			// labelUWidth
			// 
			this.labelUWidth.AutoSize = true;
			this.labelUWidth.Location = new System.Drawing.Point(17, 154);
			this.labelUWidth.Name = "labelUWidth";
			this.labelUWidth.Size = new System.Drawing.Size(37, 13);
			this.labelUWidth.TabIndex = 6;
			this.labelUWidth.Text = "Breite:";
			// 
			// comboBoxName
			// 
			this.comboBoxName.FormattingEnabled = true;
			this.comboBoxName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.comboBoxName.Location = new System.Drawing.Point(100, 32);
			this.comboBoxName.MaxLength = 48;
			this.comboBoxName.Name = "comboBoxName";
			this.comboBoxName.Size = new System.Drawing.Size(198, 21);
			this.comboBoxName.TabIndex = 1;
			this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
			// 
			// comboBoxUColor
			// 
			this.comboBoxUColor.FormattingEnabled = true;
			this.comboBoxUColor.Location = new System.Drawing.Point(78, 34);
			this.comboBoxUColor.MaxLength = 32;
			this.comboBoxUColor.Name = "comboBoxUColor";
			this.comboBoxUColor.Size = new System.Drawing.Size(121, 21);
			this.comboBoxUColor.TabIndex = 2;
			// 
			// comboBoxUStyle
			// 
			this.comboBoxUStyle.FormattingEnabled = true;
			this.comboBoxUStyle.Location = new System.Drawing.Point(78, 73);
			this.comboBoxUStyle.MaxLength = 32;
			this.comboBoxUStyle.Name = "comboBoxUStyle";
			this.comboBoxUStyle.Size = new System.Drawing.Size(121, 21);
			this.comboBoxUStyle.TabIndex = 3;
			// 
			// comboBoxUCurve
			// 
			this.comboBoxUCurve.FormattingEnabled = true;
			this.comboBoxUCurve.Location = new System.Drawing.Point(78, 112);
			this.comboBoxUCurve.MaxLength = 32;
			this.comboBoxUCurve.Name = "comboBoxUCurve";
			this.comboBoxUCurve.Size = new System.Drawing.Size(121, 21);
			this.comboBoxUCurve.TabIndex = 4;
			// 
			// textBoxUWidth
			// 
			this.textBoxUWidth.Location = new System.Drawing.Point(78, 151);
			this.textBoxUWidth.MaxLength = 3;
			this.textBoxUWidth.Name = "textBoxUWidth";
			this.textBoxUWidth.Size = new System.Drawing.Size(63, 20);
			this.textBoxUWidth.TabIndex = 5;
			// 
			// buttonSet
			// 
			this.buttonSet.Location = new System.Drawing.Point(327, 30);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Size = new System.Drawing.Size(91, 23);
			this.buttonSet.TabIndex = 10;
			this.buttonSet.Text = "setzen";
			this.buttonSet.UseVisualStyleBackColor = true;
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(57, 310);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(160, 23);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(288, 310);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(160, 23);
			this.buttonOk.TabIndex = 12;
			this.buttonOk.Text = "ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// groupBoxU
			// 
			this.groupBoxU.Controls.Add(this.comboBoxUStyle);
			this.groupBoxU.Controls.Add(this.labelUColor);
			this.groupBoxU.Controls.Add(this.labelUStyle);
			this.groupBoxU.Controls.Add(this.labelUCurve);
			this.groupBoxU.Controls.Add(this.textBoxUWidth);
			this.groupBoxU.Controls.Add(this.labelUWidth);
			this.groupBoxU.Controls.Add(this.comboBoxUCurve);
			this.groupBoxU.Controls.Add(this.comboBoxUColor);
			this.groupBoxU.Location = new System.Drawing.Point(22, 81);
			this.groupBoxU.Name = "groupBoxU";
			this.groupBoxU.Size = new System.Drawing.Size(227, 196);
			this.groupBoxU.TabIndex = 2;
			this.groupBoxU.TabStop = false;
			this.groupBoxU.Text = "U";
			// 
			// groupBoxV
			// 
			this.groupBoxV.Controls.Add(this.comboBoxVStyle);
			this.groupBoxV.Controls.Add(this.labelVColor);
			this.groupBoxV.Controls.Add(this.labelVStyle);
			this.groupBoxV.Controls.Add(this.labelVCurve);
			this.groupBoxV.Controls.Add(this.textBoxVWidth);
			this.groupBoxV.Controls.Add(this.labelVWidth);
			this.groupBoxV.Controls.Add(this.comboBoxVCurve);
			this.groupBoxV.Controls.Add(this.comboBoxVColor);
			this.groupBoxV.Location = new System.Drawing.Point(264, 81);
			this.groupBoxV.Name = "groupBoxV";
			this.groupBoxV.Size = new System.Drawing.Size(227, 196);
			this.groupBoxV.TabIndex = 6;
			this.groupBoxV.TabStop = false;
			this.groupBoxV.Text = "V";
			// 
			// comboBoxVStyle
			// 
			this.comboBoxVStyle.FormattingEnabled = true;
			this.comboBoxVStyle.Location = new System.Drawing.Point(78, 73);
			this.comboBoxVStyle.MaxLength = 32;
			this.comboBoxVStyle.Name = "comboBoxVStyle";
			this.comboBoxVStyle.Size = new System.Drawing.Size(121, 21);
			this.comboBoxVStyle.TabIndex = 7;
			// 
			// labelVColor
			// 
			this.labelVColor.AutoSize = true;
			this.labelVColor.Location = new System.Drawing.Point(17, 37);
			this.labelVColor.Name = "labelVColor";
			this.labelVColor.Size = new System.Drawing.Size(37, 13);
			this.labelVColor.TabIndex = 3;
			this.labelVColor.Text = "Farbe:";
			// 
			// labelVStyle
			// 
			this.labelVStyle.AutoSize = true;
			this.labelVStyle.Location = new System.Drawing.Point(17, 76);
			this.labelVStyle.Name = "labelVStyle";
			this.labelVStyle.Size = new System.Drawing.Size(24, 13);
			this.labelVStyle.TabIndex = 4;
			this.labelVStyle.Text = "Stil:";
			// 
			// labelVCurve
			// 
			this.labelVCurve.AutoSize = true;
			this.labelVCurve.Location = new System.Drawing.Point(17, 115);
			this.labelVCurve.Name = "labelVCurve";
			this.labelVCurve.Size = new System.Drawing.Size(38, 13);
			this.labelVCurve.TabIndex = 5;
			this.labelVCurve.Text = "Kurve:";
			// 
			// textBoxVWidth
			// 
			this.textBoxVWidth.Location = new System.Drawing.Point(78, 151);
			this.textBoxVWidth.MaxLength = 3;
			this.textBoxVWidth.Name = "textBoxVWidth";
			this.textBoxVWidth.Size = new System.Drawing.Size(63, 20);
			this.textBoxVWidth.TabIndex = 9;
			// 
			// labelVWidth
			// 
			this.labelVWidth.AutoSize = true;
			this.labelVWidth.Location = new System.Drawing.Point(17, 154);
			this.labelVWidth.Name = "labelVWidth";
			this.labelVWidth.Size = new System.Drawing.Size(37, 13);
			this.labelVWidth.TabIndex = 6;
			this.labelVWidth.Text = "Breite:";
			// 
			// comboBoxVCurve
			// 
			this.comboBoxVCurve.FormattingEnabled = true;
			this.comboBoxVCurve.Location = new System.Drawing.Point(78, 112);
			this.comboBoxVCurve.MaxLength = 32;
			this.comboBoxVCurve.Name = "comboBoxVCurve";
			this.comboBoxVCurve.Size = new System.Drawing.Size(121, 21);
			this.comboBoxVCurve.TabIndex = 8;
			// 
			// comboBoxVColor
			// 
			this.comboBoxVColor.FormattingEnabled = true;
			this.comboBoxVColor.Location = new System.Drawing.Point(78, 34);
			this.comboBoxVColor.MaxLength = 32;
			this.comboBoxVColor.Name = "comboBoxVColor";
			this.comboBoxVColor.Size = new System.Drawing.Size(121, 21);
			this.comboBoxVColor.TabIndex = 6;
			// 
			// MVAppearanceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 375);
			this.Controls.Add(this.groupBoxV);
			this.Controls.Add(this.groupBoxU);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSet);
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.labelName);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(529, 414);
			this.MinimumSize = new System.Drawing.Size(529, 414);
			this.Name = "MVAppearanceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zeichenstile";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVAppearanceForm_KeyDown);
			this.groupBoxU.ResumeLayout(false);
			this.groupBoxU.PerformLayout();
			this.groupBoxV.ResumeLayout(false);
			this.groupBoxV.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #endregion
  }
}
