/*
 * A calculator dialog that evaluates one stored function or mapping at a single real or complex
 * variable value. The constructor fills local lists with getCopy results, and all work runs on
 * those lists; the caller's lists are never added to or removed from here. The combo box lists
 * functions first, then mappings, and choosing an entry loads its formula, variable name and start
 * value into the text boxes. On calculation, getDataItem parses the inputs and validationCheck
 * checks them, in that order. The variable is then put into the local scalar list for the
 * evaluation and taken back out in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Numerics;
using SelvaRo;

/**
 * ----------------------------------------------------------------------------
 * @file        MVfcalculator.cs
 *
 * @brief       Treat real/complex function and mappings.
 *              - enter function formula as string
 *              - enter function values, one value possible
 *              - enter function variable name
 *              - calculate function
 *
 * ----------------------------------------------------------------------------
 */
namespace IxleNia
{

  /**
   * title     MVFormCalculator
   * brief     Treat real/complex function and mappings
   */
  public class MVFormCalculator : System.Windows.Forms.Form
  {
    /// <summary>
    /// Setting SelectedIndex to 0 raises comboBoxName_SelectedIndexChanged, which fills the fields
    /// and sets a radio button. The type chosen at the end only settles the case of an empty list.
    /// </summary>
    public MVFormCalculator(object sender, MVModel pOM, List<MVSinglePlot> pOSPL, List<MCScalar> pOSL)
    {    

      InitializeComponent();
        // Loads the icon from a resource embedded next to this type rather than from a file on
        // disk.
        Icon = new Icon(this.GetType(), "IxleNia_Icon18.ico");
        pOrgModel = pOM;
        pOrgPlotList = pOSPL;
        pOrgScalarList = pOSL;
        localPlotList = new List<MVSinglePlot>();
        localScalarList = new List<MCScalar>();
        // A null list is allowed and just leaves the local list empty.
        if(pOrgScalarList != null) {
          foreach(MCScalar os in pOrgScalarList)
            localScalarList.Add(os.getCopy());
        }
        if(pOrgPlotList != null) {
          foreach(MVSinglePlot pl in pOrgPlotList)
            localPlotList.Add(pl.getCopy());
        }
        // Must run before the type choice below, because it sets fctCount and mapCount.
        updateComboBoxFctMapName();
        if (comboBoxName.Items.Count > 0)
          comboBoxName.SelectedIndex = 0;
        // Functions are listed first, so when fctCount > 0 index 0 is a function and the real type
        // agrees with the entry the handler just loaded.
        if (fctCount > 0) radioButtonRealType.Checked = true;
        else if (mapCount > 0) radioButtonComplexType.Checked = true;
        else radioButtonRealType.Checked = true;
    }

    /// <summary>
    /// Both counts are rebuilt by updateComboBoxFctMapName and read only by the constructor.
    /// </summary>
    int fctCount = 0;
    int mapCount = 0;
    private MVModel pOrgModel;
    private List<MVSinglePlot> pOrgPlotList;
    private List<MCScalar> pOrgScalarList;
    /// <summary>
    /// Working copies. localScalarList gains the calculation variable for the span of one
    /// evaluation.
    /// </summary>
    private List<MVSinglePlot> localPlotList;
    private List<MCScalar> localScalarList;

    /**
     * title:   showStdExceptionMessage
     * brief    show standard exception message
     * method   -
     * param    exc:      std exception
     *          msgFirst: message to show
     * return   -
     * ======================================================== 
     */
    void showStdExceptionMessage(Exception exc, string msgFirst="")
    {
      MVVarious.showStdExceptionMessage(exc, msgFirst, "");
    }

    /**
     * title:   updateComboBoxFctMapName
     * brief    first function then mapping
     * method   -
     * param    -
     * return   -
     * ======================================================== 
     */
    void updateComboBoxFctMapName()
    {
      // The counts are reset because the list is rebuilt from scratch. With 2 functions and 1
      // mapping, indices 0 and 1 are functions and index 2 is the mapping. Plots that are neither
      // kind are left out.
      fctCount = 0;
      mapCount = 0;
      comboBoxName.Items.Clear();
      foreach(MVSinglePlot pl in localPlotList) {
        if(pl.isFunction()) {
          comboBoxName.Items.Add(pl.name);
          fctCount++;
        }
      }
      foreach(MVSinglePlot pl in localPlotList) {
        if(pl.isMapping()) {
          comboBoxName.Items.Add(pl.name);
          mapCount++;
        }
      }
    }

    /**
     * title:   fillData(MVFctDefinition)
     * brief    write function configuration data
     * method   internal variable
     * param    mvFctDef:  function definition
     * return   -
     * ======================================================== 
     */
    void fillData(MVFctDefinition mvFctDef)
    {
      // A definition without mcFct shows an empty formula instead of throwing.
      textBoxFunction.Text = mvFctDef.mcFct?.fctStr ?? string.Empty;
      textBoxVariable.Text = mvFctDef.variable;
      // The lower bound xmin serves as the start value of the variable.
      textBoxVariableReValue.Text = MVExpression.getValueString(mvFctDef.xmin, null); //xmin=x0
    }

    /**
     * title:   fillData(MVMapDefinition)
     * brief    write mapping configuration data
     * method   internal variable
     * param    mvMapDef:  mapping definition
     * return   -
     * ======================================================== 
     */
    void fillData(MVMapDefinition mvMapDef)
    {
      textBoxFunction.Text = mvMapDef.mapStr;
      textBoxVariable.Text = mvMapDef.variable;
      // For a mapping, the lower bounds of the real and imaginary ranges give the start value.
      textBoxVariableReValue.Text = MVExpression.getValueString(mvMapDef.re.min, null);
      textBoxVariableImValue.Text = MVExpression.getValueString(mvMapDef.im.min, null);
    }

    /**
     * title:   isWithVariable
     * brief    return true if variable name and value are given
     * param    -
     * return   -
     * ======================================================== 
     */
    bool isWithVariable()
    {
      // Only the variable name and the real part decide this. An empty imaginary field in complex
      // mode is caught later as a parse error in getDataItem.
      return MVExpression.getPreparedNameString(textBoxVariable.Text).Length > 0
          && MVExpression.prepareForProcessing(textBoxVariableReValue.Text).Length > 0;
    }


    /// <summary>
    /// Builds a new definition from the text boxes, so stored plots are never changed. x0 stays
    /// null when no variable is given, and then the formula is evaluated with the existing scalars
    /// alone. rc_Str is non-empty exactly when a field could not be parsed.
    /// </summary>
    private MVFctDefinition? getDataItem(out MCScalar? x0, out string rc_Str)
    {
      MVFctDefinition fctData = new MVFctDefinition();
      // This heading is added only when at least one field failed (see below).
      string msg_Str = "Es konnten nicht alle Felder fehlerfrei eingelesen " + "werden:\r\n\r\n";
      rc_Str = string.Empty;
      x0 = null;
      double reValue;
      MCExpressionEval eval = new MCExpressionEval(pOrgModel.mcScalarList);
      // Stored in its processed form, and validationCheck tests this form for emptiness.
      fctData.mcFct.fctStr = MVExpression.prepareForProcessing(textBoxFunction.Text);
      fctData.variable = MVExpression.getPreparedNameString(textBoxVariable.Text);
      if(isWithVariable())
      {
        if(radioButtonRealType.Checked)
        {
          if(MVExpression.getDoubleFromString(textBoxVariableReValue.Text, out reValue) == false)
          {
            rc_Str += "\t- Re{x}\r\n";
          }
          // If rc_Str is non-empty, the caller discards this scalar and shows the message instead
          // of evaluating.
          x0 = new MCScalar(fctData.variable, reValue, MCScalar.MCScalarType.INTERMEDIATE);
        }
        else if(radioButtonComplexType.Checked)
        {
          double rx, ry;
          if(MVExpression.getDoubleFromString(textBoxVariableReValue.Text, out rx) == false)
          {
            rc_Str += "\t- Re{x}\r\n";
          }
          if(MVExpression.getDoubleFromString(textBoxVariableImValue.Text, out ry) == false)
          {
            rc_Str += "\t- Im{x}\r\n";
          }
          // For example, Re 1 and Im -2 give the value 1 - 2i.
          x0 = new MCScalar(fctData.variable, new Complex(rx, ry), MCScalar.MCScalarType.INTERMEDIATE);
        }
        else
          rc_Str += "\t- fehlende Anwahl reeller oder komplexer Variable\r\n";
      }
      if(rc_Str.Length > 0) {
        rc_Str = msg_Str + rc_Str;
      }
      return fctData;
    }


    /// <summary>
    /// Returns true only when nothing was added to rc_Str. isValidName adds its own error text
    /// through the ref parameter, and the name is checked only when a variable is in use.
    /// </summary>
    private bool validationCheck(MVFctDefinition mvFctDef, out string rc_Str)
    {
      rc_Str = string.Empty;
      //----- Funktion
      if(mvFctDef.mcFct.fctStr.Length == 0) {
        rc_Str += "\t- Keine Funktion eingegeben!\r\n";
      }
      //----- Variable
      if(isWithVariable()) {
        MVExpression.isValidName(mvFctDef.variable, ref rc_Str);
      }
      return (rc_Str.Length == 0);
    }

    /// <summary>
    /// Both buttons raise CheckedChanged when the choice switches, so each handler acts only on the
    /// button that became checked.
    /// </summary>
    private void radioButtonRealType_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if(radioButtonRealType.Checked == true) {
          // The imaginary input and its labels are disabled for real values.
          textBoxVariableImValue.Enabled = false;
          labelImPlus.Enabled = false;
          labelImValue.Enabled = false;
        }
      }
      catch(Exception ex)
      {
        showStdExceptionMessage(ex, "");
      }
    }

    private void radioButtonComplexType_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if(radioButtonComplexType.Checked == true) {
          textBoxVariableImValue.Enabled = true;
          labelImPlus.Enabled = true;
          labelImValue.Enabled = true;
        }
      }
      catch(Exception ex)
      {
        showStdExceptionMessage(ex, "");
      }
    }

    private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Clearing the items raises this event with index -1, and the guard ignores that.
        if(comboBoxName.SelectedIndex == -1) return;
        if(comboBoxName.Text.Length == 0) return;
        string name = (comboBoxName.SelectedItem == null) ? string.Empty : comboBoxName.SelectedItem.ToString()!;
        // Matches names by exact comparison, and with duplicate names the first plot found wins.
        MVSinglePlot pl = localPlotList.Find(x => string.Compare(x.name, name) == 0)!;
        // The radio button is set before the fields are filled, so the imaginary box is already
        // enabled when a mapping writes to it.
        if(pl?.isFunction() == true) {
          radioButtonRealType.Checked = true;
          fillData((MVFctDefinition)pl);
        }
        else if(pl?.isMapping() == true) {
          radioButtonComplexType.Checked = true;
          fillData((MVMapDefinition)pl);
        }
        else
        {
          // Reached when no plot with the selected name exists or it is neither kind.
          MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
        }
      }
      catch(Exception ex)
      {
        System.Windows.Forms.MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!" +
                                     "\n" + "\n" + "Message: [" + ex.Message + "]\n",
                                     "Fehler!",
                                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
    }

    private void buttonDoCalculation_Click(object sender, EventArgs e)
    {
      MVFctDefinition? fctData;
      string msg;
      // xOrg is the list scalar that holds the variable during evaluation. xCopy keeps that
      // scalar's earlier value when one with the same name already existed. The finally block uses
      // both to undo the change.
      MCScalar? xOrg = null, xCopy = null;

      try
      {
        MCScalar? x0;
        // Clearing first means a run that fails or returns early never leaves an old result on
        // screen.
        labelResultKart.Text = string.Empty;
        labelResultPolar.Text = string.Empty;
        labelEqualComplex.Visible = false;
        fctData = getDataItem(out x0, out msg);
        if((msg.Length > 0) || (fctData == null))
        {
          MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht " + "gelesen werden!\r\n\r\n" + msg, "Error");
          return;
        }
        if(validationCheck(fctData, out msg) == false)
        {
          MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\n"
                          + "Mathematischer Ausdruck oder Variable ungültig.\r\n" + msg, "Error");
          return;
        }
        // Suppose the input is x = 2 and the list already holds x = 5. xCopy saves 5, the list
        // scalar becomes 2, and finally copies 5 back. If no x exists yet, x0 is appended and
        // removed again in finally.
        if(x0 != null) {
          MCScalar? scalar = localScalarList.Find(x => string.Compare(x.name, x0.name) == 0);
          if(scalar != null) {
            xCopy = scalar.getCopy();
            x0.copyTo(scalar);
            xOrg = scalar;
          }
          else {
            xOrg = x0;
            localScalarList.Add(xOrg);
          }
        }
        // The evaluator is built on the local list so the variable put in above is visible to the
        // formula.
        MCExpressionEval eval = new MCExpressionEval(localScalarList);
        MCSymTab sym = eval.eval(fctData.mcFct.fctStr, 0);
        if(sym.isScalar() == false) throw new Exception("Das Ergebnis der Funktion ist kein Skalar!");
        if(sym.isScalar())
        {
          MCScalar ms = sym.mcScalar!;
          // The main options are shared, so the complex format is switched only for formatting and
          // then restored from the saved copy.
          MCOptions tmpOp = MCOptions.getMainOptionElement().getCopy(); //store temporary
          MCOptions op = MCOptions.getMainOptionElement();
          op.mcComplexFormat = MCScalar.MCScalarComplexFormat.CARTESIAN;
          labelResultKart.Text = ms.getValueAsStringToShow(MCOptions.MCPrecision.DISPLAY, false);
          // The polar form and its "=" label appear only for complex results.
          if(ms.isComplex()) {
            labelEqualComplex.Visible = true;
            op.mcComplexFormat = MCScalar.MCScalarComplexFormat.POLAR;
            labelResultPolar.Text = ms.getValueAsStringToShow(MCOptions.MCPrecision.DISPLAY, false);
          }
          tmpOp.copyTo(op); // restore original
        }
        else throw new Exception("Das Ergebnis der Funktion ist weder ein reeller noch ein komplexer Skalar!");
      }
      catch(Exception exc)
      {
        showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
        // Any failure in parsing, evaluation or formatting shows this text in place of a result.
        labelResultKart.Text = "kein Ergebnis";
        labelResultPolar.Text = string.Empty;
      }
      finally {
        // The returns after the messages also pass through here, but xOrg is still null at that
        // point, so nothing is undone.
        if(xOrg != null) {
          if(xCopy != null) {
            xCopy.copyTo(xOrg);
          }
          else {
            localScalarList.Remove(xOrg); // delete this scalar from list
          }
        }
      }
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      // Closing discards the local copies, and nothing is written back.
      Close();
    }

    /// <summary>
    /// KeyPreview is set, so the form sees these keys before the focused control does.
    /// </summary>
    private void MVCalculatorForm_KeyDown(object sender, KeyEventArgs e)
    {
      if(e.KeyCode == Keys.F1) {
        Help.ShowHelp(this, "MVc2Help.chm", System.Windows.Forms.HelpNavigator.KeywordIndex, "Online-Rechner");
        return;
      }
      if(e.KeyCode == Keys.Escape) {
        // Escape closes the dialog through the same path as the close button.
        buttonOk_Click(sender, null);
        return;
      }
      if(e.KeyCode == Keys.Enter) {
        if(e.Modifiers == Keys.None) {
          // The formula box is multiline. Suppressing the key press keeps Enter from adding a line
          // break there, and ReadOnly is restored to its earlier state afterwards. Enter with
          // modifiers still reaches the text box.
          bool readOnly = textBoxFunction.ReadOnly;
          textBoxFunction.ReadOnly = true;
          buttonDoCalculation_Click(sender, null);
          e.SuppressKeyPress = true;
          textBoxFunction.ReadOnly = readOnly;
        }
      }
    }

    /**
    * Clean up any resources being used.
    */
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so here it stays null and only the base
      // disposal runs.
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /**
    *  Required method for Designer support - do not modify
    *  the contents of this method with the code editor
    */
    void InitializeComponent()
    {
      this.labelFunction = new System.Windows.Forms.Label();
      this.comboBoxName = new System.Windows.Forms.ComboBox();
      this.labelExpression = new System.Windows.Forms.Label();
      this.textBoxFunction = new System.Windows.Forms.TextBox();
      this.buttonDoCalculation = new System.Windows.Forms.Button();
      this.labelResultTag = new System.Windows.Forms.Label();
      this.labelResultKart = new System.Windows.Forms.Label();
      this.buttonOk = new System.Windows.Forms.Button();
      this.labelSetVariable = new System.Windows.Forms.Label();
      this.textBoxVariableReValue = new System.Windows.Forms.TextBox();
      this.textBoxVariable = new System.Windows.Forms.TextBox();
      this.labelEqualComplex = new System.Windows.Forms.Label();
      this.labelResultPolar = new System.Windows.Forms.Label();
      this.groupBoxVarType = new System.Windows.Forms.GroupBox();
      this.radioButtonComplexType = new System.Windows.Forms.RadioButton();
      this.radioButtonRealType = new System.Windows.Forms.RadioButton();
      this.textBoxVariableImValue = new System.Windows.Forms.TextBox();
      this.labelImValue = new System.Windows.Forms.Label();
      this.labelImPlus = new System.Windows.Forms.Label();
      this.groupBoxVarType.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelFunction
      // 
      this.labelFunction.AutoSize = true;
      this.labelFunction.Location = new System.Drawing.Point(42, 41);
      this.labelFunction.Name = "labelFunction";
      this.labelFunction.Size = new System.Drawing.Size(61, 13);
      this.labelFunction.TabIndex = 0;
      this.labelFunction.Text = "Fkt. / Abb.:";
      // 
      // comboBoxName
      // 
      this.comboBoxName.FormattingEnabled = true;
      this.comboBoxName.Location = new System.Drawing.Point(112, 38);
      this.comboBoxName.MaxLength = 48;
      this.comboBoxName.Name = "comboBoxName";
      this.comboBoxName.Size = new System.Drawing.Size(228, 21);
      this.comboBoxName.TabIndex = 1;
      this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
      // 
      // labelExpression
      // 
      this.labelExpression.AutoSize = true;
      this.labelExpression.Location = new System.Drawing.Point(42, 86);
      this.labelExpression.Name = "labelExpression";
      this.labelExpression.Size = new System.Drawing.Size(55, 13);
      this.labelExpression.TabIndex = 2;
      this.labelExpression.Text = "Ausdruck:";
      // 
      // textBoxFunction
      // 
      this.textBoxFunction.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.textBoxFunction.Location = new System.Drawing.Point(112, 83);
      this.textBoxFunction.MaxLength = 2048;
      this.textBoxFunction.Multiline = true;
      this.textBoxFunction.Name = "textBoxFunction";
      this.textBoxFunction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxFunction.Size = new System.Drawing.Size(298, 108);
      this.textBoxFunction.TabIndex = 3;
      // 
      // buttonDoCalculation
      // 
      this.buttonDoCalculation.Location = new System.Drawing.Point(45, 306);
      this.buttonDoCalculation.Name = "buttonDoCalculation";
      this.buttonDoCalculation.Size = new System.Drawing.Size(124, 23);
      this.buttonDoCalculation.TabIndex = 9;
      this.buttonDoCalculation.Text = "berechnen";
      this.buttonDoCalculation.UseVisualStyleBackColor = true;
      this.buttonDoCalculation.Click += new System.EventHandler(this.buttonDoCalculation_Click);
      // 
      // labelResultTag
      // 
      this.labelResultTag.AutoSize = true;
      this.labelResultTag.Location = new System.Drawing.Point(208, 311);
      this.labelResultTag.Name = "labelResultTag";
      this.labelResultTag.Size = new System.Drawing.Size(60, 13);
      this.labelResultTag.TabIndex = 5;
      this.labelResultTag.Text = "Ergebnis = ";
      // 
      // labelResultKart
      // 
      this.labelResultKart.Location = new System.Drawing.Point(266, 311);
      this.labelResultKart.Name = "labelResultKart";
      this.labelResultKart.Size = new System.Drawing.Size(232, 18);
      this.labelResultKart.TabIndex = 6;
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(335, 371);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 10;
      this.buttonOk.Text = "Schließen";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // labelSetVariable
      // 
      this.labelSetVariable.AutoSize = true;
      this.labelSetVariable.Location = new System.Drawing.Point(89, 229);
      this.labelSetVariable.Name = "labelSetVariable";
      this.labelSetVariable.Size = new System.Drawing.Size(13, 13);
      this.labelSetVariable.TabIndex = 8;
      this.labelSetVariable.Text = "=";
      // 
      // textBoxVariableReValue
      // 
      this.textBoxVariableReValue.Location = new System.Drawing.Point(112, 226);
      this.textBoxVariableReValue.MaxLength = 16;
      this.textBoxVariableReValue.Name = "textBoxVariableReValue";
      this.textBoxVariableReValue.Size = new System.Drawing.Size(102, 20);
      this.textBoxVariableReValue.TabIndex = 7;
      // 
      // textBoxVariable
      // 
      this.textBoxVariable.Location = new System.Drawing.Point(45, 226);
      this.textBoxVariable.MaxLength = 16;
      this.textBoxVariable.Name = "textBoxVariable";
      this.textBoxVariable.Size = new System.Drawing.Size(38, 20);
      this.textBoxVariable.TabIndex = 4;
      this.textBoxVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // labelEqualComplex
      // 
      this.labelEqualComplex.AutoSize = true;
      this.labelEqualComplex.Location = new System.Drawing.Point(252, 334);
      this.labelEqualComplex.Name = "labelEqualComplex";
      this.labelEqualComplex.Size = new System.Drawing.Size(16, 13);
      this.labelEqualComplex.TabIndex = 9;
      this.labelEqualComplex.Text = "= ";
      // 
      // labelResultPolar
      // 
      this.labelResultPolar.Location = new System.Drawing.Point(266, 334);
      this.labelResultPolar.Name = "labelResultPolar";
      this.labelResultPolar.Size = new System.Drawing.Size(232, 18);
      this.labelResultPolar.TabIndex = 10;
      // 
      // groupBoxVarType
      // 
      this.groupBoxVarType.Controls.Add(this.radioButtonComplexType);
      this.groupBoxVarType.Controls.Add(this.radioButtonRealType);
      this.groupBoxVarType.Location = new System.Drawing.Point(296, 209);
      this.groupBoxVarType.Name = "groupBoxVarType";
      this.groupBoxVarType.Size = new System.Drawing.Size(114, 75);
      this.groupBoxVarType.TabIndex = 5;
      this.groupBoxVarType.TabStop = false;
      this.groupBoxVarType.Text = "Variablentyp:";
      // 
      // radioButtonComplexType
      // 
      this.radioButtonComplexType.AutoSize = true;
      this.radioButtonComplexType.Location = new System.Drawing.Point(19, 42);
      this.radioButtonComplexType.Name = "radioButtonComplexType";
      this.radioButtonComplexType.Size = new System.Drawing.Size(64, 17);
      this.radioButtonComplexType.TabIndex = 6;
      this.radioButtonComplexType.Text = "komplex";
      this.radioButtonComplexType.UseVisualStyleBackColor = true;
      this.radioButtonComplexType.CheckedChanged += new System.EventHandler(this.radioButtonComplexType_CheckedChanged);
      // 
      // radioButtonRealType
      // 
      this.radioButtonRealType.AutoSize = true;
      this.radioButtonRealType.Location = new System.Drawing.Point(19, 19);
      this.radioButtonRealType.Name = "radioButtonRealType";
      this.radioButtonRealType.Size = new System.Drawing.Size(44, 17);
      this.radioButtonRealType.TabIndex = 5;
      this.radioButtonRealType.Text = "reell";
      this.radioButtonRealType.UseVisualStyleBackColor = true;
      this.radioButtonRealType.CheckedChanged += new System.EventHandler(this.radioButtonRealType_CheckedChanged);
      // 
      // textBoxVariableImValue
      // 
      this.textBoxVariableImValue.Location = new System.Drawing.Point(112, 252);
      this.textBoxVariableImValue.MaxLength = 16;
      this.textBoxVariableImValue.Name = "textBoxVariableImValue";
      this.textBoxVariableImValue.Size = new System.Drawing.Size(102, 20);
      this.textBoxVariableImValue.TabIndex = 8;
      // 
      // labelImValue
      // 
      this.labelImValue.AutoSize = true;
      this.labelImValue.Location = new System.Drawing.Point(221, 258);
      this.labelImValue.Name = "labelImValue";
      this.labelImValue.Size = new System.Drawing.Size(9, 13);
      this.labelImValue.TabIndex = 13;
      this.labelImValue.Text = "i";
      // 
      // labelImPlus
      // 
      this.labelImPlus.AutoSize = true;
      this.labelImPlus.Location = new System.Drawing.Point(92, 257);
      this.labelImPlus.Name = "labelImPlus";
      this.labelImPlus.Size = new System.Drawing.Size(13, 13);
      this.labelImPlus.TabIndex = 14;
      this.labelImPlus.Text = "+";
      // 
      // MVFormCalculator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(491, 425);
      this.Controls.Add(this.labelImPlus);
      this.Controls.Add(this.labelImValue);
      this.Controls.Add(this.textBoxVariableImValue);
      this.Controls.Add(this.groupBoxVarType);
      this.Controls.Add(this.labelResultPolar);
      this.Controls.Add(this.labelEqualComplex);
      this.Controls.Add(this.textBoxVariable);
      this.Controls.Add(this.textBoxVariableReValue);
      this.Controls.Add(this.labelSetVariable);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.labelResultKart);
      this.Controls.Add(this.labelResultTag);
      this.Controls.Add(this.buttonDoCalculation);
      this.Controls.Add(this.textBoxFunction);
      this.Controls.Add(this.labelExpression);
      this.Controls.Add(this.comboBoxName);
      this.Controls.Add(this.labelFunction);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.KeyPreview = true;
      this.MaximumSize = new System.Drawing.Size(507, 464);
      this.MinimumSize = new System.Drawing.Size(507, 464);
      this.Name = "MVFormCalculator";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Online-Rechner";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVCalculatorForm_KeyDown);
      this.groupBoxVarType.ResumeLayout(false);
      this.groupBoxVarType.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    //fields of calculator form
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label labelFunction;
    private System.Windows.Forms.ComboBox comboBoxName;
    private System.Windows.Forms.Label labelExpression;
    private System.Windows.Forms.TextBox textBoxFunction;
    private System.Windows.Forms.Button buttonDoCalculation;
    private System.Windows.Forms.Label labelResultTag;
    /// <summary>
    /// The cartesian result, or "kein Ergebnis" after a failure.
    /// </summary>
    private System.Windows.Forms.Label labelResultKart;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label labelSetVariable;
    private System.Windows.Forms.TextBox textBoxVariableReValue;
    private System.Windows.Forms.TextBox textBoxVariable;
    private System.Windows.Forms.Label labelEqualComplex;
    /// <summary>
    /// The polar result, filled only for complex values.
    /// </summary>
    private System.Windows.Forms.Label labelResultPolar;
    private System.Windows.Forms.GroupBox groupBoxVarType;
    private System.Windows.Forms.RadioButton radioButtonComplexType;
    private System.Windows.Forms.RadioButton radioButtonRealType;
    /// <summary>
    /// Enabled only while the complex type is selected.
    /// </summary>
    private System.Windows.Forms.TextBox textBoxVariableImValue;
    private System.Windows.Forms.Label labelImValue;
    private System.Windows.Forms.Label labelImPlus;
  }
}
