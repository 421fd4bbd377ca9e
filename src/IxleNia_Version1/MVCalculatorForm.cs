/*
 * A dialog that evaluates a stored or typed function or map at a single point and shows the result
 * in Cartesian and polar form. The constructor copies the caller's function and map definitions
 * and lists them in the combo box, functions first and then maps, so a combo index below fctCount
 * picks a function and any higher index picks a map by offset. Choosing an entry loads its
 * expression, variable and start value into the text boxes. Calculating reads the boxes back,
 * validates them, checks the variable against the model's constants, primes MVCalculator with
 * resetTo and then calls Calc. The radio buttons choose the real or complex path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;

using IxleNia;

namespace IxleNia_Version1
{
    public class MVCalculatorForm : Form
    {        
        /// <summary>
        /// Supplies the constant list and the variable check used by every calculation.
        /// </summary>
        private MVModel          pOrgModel;
        /// <summary>
        /// Filled with getCopy results in the constructor; combo indices are resolved against these
        /// lists, not against the caller's lists.
        /// </summary>
        private List<MVFctDefinition> localDlgFctList;
        private List<MVMapDefinition> localDlgMapList;
        private List<MVFctDefinition> pOrgFctList;
        private List<MVMapDefinition> pOrgMapList;
        /// <summary>
        /// Number of function entries at the head of the combo box; map entries start at this
        /// index.
        /// </summary>
        private int              fctCount;
        private int              mapCount;
        /// <summary>
        /// A suffix is added only when a function and a map share a name, so the two combo entries
        /// can be told apart.
        /// </summary>
        const string             Const_Fct_Qualifier = " (Fkt.)";
        const string             Const_Dataset_Qualifier = " (Datenr.)";
        const string             Const_Map_Qualifier = " (Abb.)";

        private System.ComponentModel.IContainer components;
        private Label labelFunction;
        private ComboBox comboBoxFctMapName;
        private Label labelExpression;
        private TextBox textBoxFunction;
        private Button buttonDoCalculation;
        private Label labelResultTag;
        private Label labelResultKart;
        private Button buttonOk;
        private Label labelSetVariable;
        private TextBox textBoxVariableReValue;
        private TextBox textBoxVariable;
        private Label label1;
        private Label labelResultPolar;
        private GroupBox groupBoxVarType;
        private RadioButton radioButtonComplexType;
        private RadioButton radioButtonRealType;
        private TextBox textBoxVariableImValue;
        private Label labelImValue;
        private Label labelImPlus;
        
        public MVCalculatorForm(object sender, MVModel pOM,
                                                List<MVFctDefinition> pOFL, List<MVMapDefinition> pOML)
        {
            InitializeComponent();
            
            // ... for the dlg title bar icon
            this.Icon = new Icon(GetType(), "IxleNia_Icon17.ico");
            
            pOrgModel   = pOM;
            pOrgFctList = pOFL;
            pOrgMapList = pOML;

            localDlgFctList = new List<MVFctDefinition>();
            localDlgMapList = new List<MVMapDefinition>();
            fctCount = 0;
            mapCount = 0;

            // Either list may be null, which adds no entries of that kind.
            if (pOrgFctList != null)
            {
                foreach (MVFctDefinition pt in pOrgFctList)
                {
                    localDlgFctList.Add(pt.getCopy());
                    // The names are compared with string.Compare, which is case-sensitive: a
                    // function "f" and a map "f" appear as "f (Fkt.)" and "f (Abb.)", while "f"
                    // and "F" stay unmarked.
                    if (pOrgMapList?.Find(x => string.Compare(x.name, pt.name) == 0) != null)
                    {
                        comboBoxFctMapName.Items.Add(pt.name + Const_Fct_Qualifier);
                    }
                    else
                    {
                        comboBoxFctMapName.Items.Add(pt.name);
                    }
                    fctCount++;
                }
            }
            if (pOrgMapList != null)
            {
                foreach (MVMapDefinition pt in pOrgMapList)
                {
                    localDlgMapList.Add(pt.getCopy());
                    if (pOrgFctList?.Find(x => string.Compare(x.name, pt.name) == 0) != null)
                    {
                        comboBoxFctMapName.Items.Add(pt.name + Const_Map_Qualifier);
                    }
                    else
                    {
                        comboBoxFctMapName.Items.Add(pt.name);
                    }
                    mapCount++;
                }
            }

            // The SelectedIndexChanged handler is already attached at this point, so selecting
            // entry 0 fills the text boxes from it. The radio choice below matches the type of
            // entry 0, because functions come first.
            if (comboBoxFctMapName.Items.Count > 0)
            {
                comboBoxFctMapName.SelectedIndex = 0;
            }

            // With no entries at all, the real type is the default.
            if (fctCount > 0)
            {
                radioButtonRealType.Checked = true;
            }
            else
            {
                if (mapCount > 0)
                {
                    radioButtonComplexType.Checked = true;
                }
                else
                {
                    radioButtonRealType.Checked = true;
                }
            }
        }

        /// <summary>
        /// Only the lower bound is shown as the variable's value; a null format leaves the
        /// formatting to getValueString.
        /// </summary>
        private void fillData(MVFctDefinition mvFctDef)
        {
            textBoxFunction.Text      = mvFctDef.fctStr;
            textBoxVariable.Text      = mvFctDef.variable;
            textBoxVariableReValue.Text = MVExpression.getValueString(mvFctDef.xmin, null);
        }
        private void fillData(MVMapDefinition mvMapDef)
        {
            textBoxFunction.Text        = mvMapDef.mapStr;
            textBoxVariable.Text        = mvMapDef.variable;
            textBoxVariableReValue.Text = MVExpression.getValueString(mvMapDef.re.min, null);
            textBoxVariableImValue.Text = MVExpression.getValueString(mvMapDef.im.min, null);
        }
        
        /// <summary>
        /// Builds a new function definition from the text boxes. rc_Str stays empty on success;
        /// otherwise it holds a header followed by one line for each field that failed to parse. An
        /// empty variable box means the internal dummy variable with value 0, so an expression such
        /// as "2+3" can be evaluated without naming a variable.
        /// </summary>
        private MVFctDefinition getFctDataItem(out string rc_Str)
        {
            MVFctDefinition mvFctDef = new MVFctDefinition();
            string          strFailedData = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

            rc_Str = string.Empty;
            mvFctDef.fctStr = MVExpression.prepareForProcessing(textBoxFunction.Text);
            if (textBoxVariable.Text.Trim().Length == 0)
            {
                mvFctDef.variable = MVExpression.mvInternalDummyVariableName;
                mvFctDef.xmin     = 0;
            }
            else
            {
                mvFctDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text);
                // A function reads only the real box; the imaginary box is ignored even if it
                // holds text.
                if (!MVExpression.getDoubleFromString(textBoxVariableReValue.Text, out mvFctDef.xmin)) 
                {
                    rc_Str += "\t- Re{x}\r\n";
                }
            }            

            if (rc_Str.Length > 0)
            {
                rc_Str = strFailedData + rc_Str;
            }

            return mvFctDef;
        }
        /// <summary>
        /// Works like getFctDataItem but parses both parts. If both fail, rc_Str is the header
        /// followed by the "Re{x}" line and then the "Im{x}" line.
        /// </summary>
        private MVMapDefinition getMapDataItem(out string rc_Str)
        {
            MVMapDefinition mvMapDef = new MVMapDefinition();
            string          strFailedData = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

            rc_Str = string.Empty;
            mvMapDef.mapStr = MVExpression.prepareForProcessing(textBoxFunction.Text);
            if (textBoxVariable.Text.Trim().Length == 0)
            {
                mvMapDef.variable = MVExpression.mvInternalDummyVariableName;
                mvMapDef.re.min     = 0;
                mvMapDef.im.min     = 0;
            }
            else
            {
                mvMapDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text);
                if (!MVExpression.getDoubleFromString(textBoxVariableReValue.Text, out mvMapDef.re.min)) 
                {
                    rc_Str += "\t- Re{x}\r\n";
                }
                if (!MVExpression.getDoubleFromString(textBoxVariableImValue.Text, out mvMapDef.im.min)) 
                {
                    rc_Str += "\t- Im{x}\r\n";
                }
            }            

            if (rc_Str.Length > 0)
            {
                rc_Str = strFailedData + rc_Str;
            }

            return mvMapDef;
        }

        /// <summary>
        /// isValidName appends its messages to the same rc_Str through ref, so the result is true
        /// only when neither the empty-expression check nor the name check added any text.
        /// </summary>
        private bool validationCheck(MVFctDefinition mvFctDef, out string rc_Str)
        {
            rc_Str = string.Empty;

            if (mvFctDef.fctStr.Length == 0)
            {
                rc_Str += "\t- Keine Funktion eingegeben!\r\n";
            }
            MVExpression.isValidName(mvFctDef.variable, ref rc_Str);

            return (rc_Str.Length == 0);
        }
        private bool validationCheck(MVMapDefinition mvMapDef, out string rc_Str)
        {
            rc_Str = string.Empty;

            if (mvMapDef.mapStr.Length == 0)
            {
                rc_Str += "\t- Keine Abbildungs-Funktion eingegeben!\r\n";
            }
            MVExpression.isValidName(mvMapDef.variable, ref rc_Str);

            return (rc_Str.Length == 0);
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on every switch, but only the newly checked one
        /// acts, so the imaginary inputs end in a single state.
        /// </summary>
        private void radioButtonRealType_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRealType.Checked)
            {
                textBoxVariableImValue.Enabled = false;
                labelImPlus.Enabled            = false;
                labelImValue.Enabled           = false;
            }
        }

        private void radioButtonComplexType_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonComplexType.Checked)
            {
                textBoxVariableImValue.Enabled = true;
                labelImPlus.Enabled            = true;
                labelImValue.Enabled           = true;
            }
        }

        /// <summary>
        /// With, say, 2 functions and 3 maps, index 1 picks localDlgFctList[1], and index 3 picks
        /// localDlgMapList[1]. The radio button is set before fillData, so the matching input boxes
        /// are enabled.
        /// </summary>
        private void comboBoxFctMapName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 occurs when nothing in the list is selected, for example after the user
                // types free text.
                if (comboBoxFctMapName.SelectedIndex == -1)
                    return;
                if (comboBoxFctMapName.Text.Length == 0)
                    return;

                if (comboBoxFctMapName.SelectedIndex < fctCount)
                {
                    MVFctDefinition mvFctDef = localDlgFctList[comboBoxFctMapName.SelectedIndex];
                    if (mvFctDef != null)
                    {
                        radioButtonRealType.Checked = true;
                        fillData(mvFctDef);
                    }
                    else
                    {
                        _ = MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
                    }
                }
                else if (comboBoxFctMapName.SelectedIndex < (fctCount + mapCount))
                {
                    MVMapDefinition mvMapDef = localDlgMapList[comboBoxFctMapName.SelectedIndex - fctCount];
                    if (mvMapDef != null)
                    {
                        radioButtonComplexType.Checked = true;
                        fillData(mvMapDef);
                    }
                    else
                    {
                        _ = MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
                    }
                }
            }
            catch (Exception ex)
            {
				_ = MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + ex.Message + "]\n",
							 		"Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each check runs only after the one before it has passed, and each failure shows a
        /// message and returns. Early returns before resetTo leave the previous result labels as
        /// they were; a failure in resetTo, or any exception, sets them to "kein Ergebnis".
        /// </summary>
        private void buttonDoCalculation_Click(object sender, EventArgs e)
        {
            _ = Complex.Zero;

            bool        bFlag;
            MVFctDefinition mvFctDef;
            MVMapDefinition mvMapDef;
            string      rc_Str;
            Complex     rcVal = Complex.Zero;

            try
            {
                if (radioButtonRealType.Checked)
                {
                    mvFctDef = getFctDataItem(out rc_Str);
                    // Parse errors stop here, before validation, so the two kinds of messages are
                    // never mixed.
                    if (rc_Str.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden! z.B. es muss eine Variable gesetzt sein!\r\n\r\n" + rc_Str,
                                            "Fehler");
                        return;
                    }

                    bFlag = validationCheck(mvFctDef, out rc_Str);
                    if (!bFlag)
                    {
                        System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\nMathematischer Ausdruck oder Variable ist nicht gültig.\r\n" + rc_Str,
                                            "Fehler");
                        return;
                    }
                    // The variable is checked against the constant list, here and in the map path;
                    // on false rc_Str is not shown.
                    bFlag = pOrgModel.checkVariableInConstantList(mvFctDef.variable, out rc_Str);
                    if (!bFlag)
                    {
                        _ = MessageBox.Show("Die Variable [" + mvFctDef.variable + "] ist bereits als Konstante definiert!\r\n\r\n" +
                                            "Die Funktion kann mit dieser angegebenen Variablen nicht berechnet werden. " +
                                            "In der Grafik-Ansicht würde diese Funktion bzw. Abbildung so nicht gezeichnet werden können!",
                                            "Fehler", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        return;
                    }
                    // resetTo must succeed before Calc is called, because Calc is given only the
                    // argument value.
                    bFlag = MVCalculator.resetTo(mvFctDef, pOrgModel.mvConstList);
                    if (!bFlag)
                    {
                        _ = MessageBox.Show("Runtime Error! - Bitte prüfen Sie Ihre Eingaben!", "Fehler");
                        labelResultKart.Text = "kein Ergebnis";
                        labelResultPolar.Text = string.Empty;
                        return;
                    }

                    // The function is evaluated at xmin, the real value taken from the Re box.
                    rcVal = MVCalculator.Calc(mvFctDef.xmin);
                }
                else
                {
                    mvMapDef = getMapDataItem(out rc_Str);
                    if (rc_Str.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden! z.B. muss eine Variable gesetzt sein!\r\n\r\n" + rc_Str,
                                            "Fehler");
                        return;
                    }
                    bFlag = validationCheck(mvMapDef, out rc_Str);
                    if (!bFlag)
                    {
                        System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\nMathematischer Ausdruck oder Variable ist nicht gültig.\r\n" + rc_Str,
                                            "Fehler");
                        return;
                    }
                    bFlag = pOrgModel.checkVariableInConstantList(mvMapDef.variable, out rc_Str);
                    if (!bFlag)
                    {
                        _ = MessageBox.Show("Die Variable [" + mvMapDef.variable + "] ist bereits als Konstante definiert!\r\n\r\n" +
                                            "Die Abbildung kann mit dieser angegebenen Variablen nicht berechnet werden. " +
                                            "In der Grafik-Ansicht würde diese Funktion bzw. Abbildung so nicht gezeichnet werden können!",
                                            "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    bFlag = MVCalculator.resetTo(mvMapDef, pOrgModel.mvConstList);
                    if (!bFlag)
                    {
                        _ = MessageBox.Show("Runtime Error! - Bitte prüfen Sie Ihre Eingaben!", "Error");
                        labelResultKart.Text = "kein Ergebnis";
                        labelResultPolar.Text = string.Empty;
                        return;
                    }
                    // The argument is re.min + i·im.min; the inputs 1 and -2 give 1 - 2i.
                    rcVal = MVCalculator.Calc((Complex)mvMapDef.re.min + (Complex.ImaginaryOne * (Complex)mvMapDef.im.min));
                }
            }
            catch (Exception ex)
            {
				_ = MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\nMessage: [" + ex.Message + "]\n",
							 		"Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                labelResultKart.Text = "kein Ergebnis";
                labelResultPolar.Text = string.Empty;
                return;
            }

            // The sign is moved out of the number, so 3-4i shows as "3 - 4 i" rather than "3 + -4
            // i". Both parts use the G4 format.
            if (rcVal.Imaginary < 0)
            {
                labelResultKart.Text = MVExpression.getValueString(rcVal.Real, "G4") + 
                                      " - " + MVExpression.getValueString(Math.Abs(rcVal.Imaginary), "G4") + " i";
            }
            else
            {
                labelResultKart.Text = MVExpression.getValueString(rcVal.Real, "G4") + 
                                        " + " + MVExpression.getValueString(rcVal.Imaginary, "G4") + " i";
            }
            // Complex.Phase lies in [-π, π] and is shown as a multiple of π. For -i, the magnitude
            // is 1 and the phase is -π/2, so the text shows magnitude 1 followed by "e^( - " and
            // the factor 0.5.
            if (rcVal.Phase < 0)
            {
                labelResultPolar.Text = MVExpression.getValueString(rcVal.Magnitude, "G4") + " * e^( - " + 
                                        MVExpression.getValueString(Math.Abs(rcVal.Phase) / Math.PI, "G4") + " π i )";
            }
            else
            {
                labelResultPolar.Text = MVExpression.getValueString(rcVal.Magnitude, "G4") + " * e^( " + 
                                        MVExpression.getValueString(rcVal.Phase / Math.PI, "G4") + " π i )";
            }

        }
        
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys are handled before the focused control sees
        /// them.
        /// </summary>
        private void MVCalculatorForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Online-Rechner");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // The event arguments are null here; buttonOk_Click does not read them.
                buttonOk_Click(sender,null);
            }
            else if ((e.KeyCode == Keys.Return)&&(e.Modifiers == 0))
            {
                // textBoxFunction is multiline, so a plain Return would otherwise insert a line
                // break into the expression. It is made read-only during the calculation,
                // SuppressKeyPress drops the key, and the earlier ReadOnly state is restored.
                // Shift+Return still reaches the box because its Modifiers value is not zero.
                bool state = textBoxFunction.ReadOnly;
                textBoxFunction.ReadOnly = true;
                buttonDoCalculation_Click(sender, null);
                e.SuppressKeyPress = true;
                textBoxFunction.ReadOnly = state;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not when the form is
            // finalized.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelFunction = new Label();
            comboBoxFctMapName = new ComboBox();
            labelExpression = new Label();
            textBoxFunction = new TextBox();
            buttonDoCalculation = new Button();
            labelResultTag = new Label();
            labelResultKart = new Label();
            buttonOk = new Button();
            labelSetVariable = new Label();
            textBoxVariableReValue = new TextBox();
            textBoxVariable = new TextBox();
            label1 = new Label();
            labelResultPolar = new Label();
            groupBoxVarType = new GroupBox();
            radioButtonComplexType = new RadioButton();
            radioButtonRealType = new RadioButton();
            textBoxVariableImValue = new TextBox();
            labelImValue = new Label();
            labelImPlus = new Label();
            groupBoxVarType.SuspendLayout();
            SuspendLayout();
            // 
            // labelFunction
            // 
            labelFunction.AutoSize = true;
            labelFunction.Location = new System.Drawing.Point(42, 41);
            labelFunction.Name = "labelFunction";
            labelFunction.Size = new System.Drawing.Size(61, 13);
            labelFunction.TabIndex = 0;
            labelFunction.Text = "Fkt. / Abb.:";
            // 
            // comboBoxFctMapName
            // 
            comboBoxFctMapName.FormattingEnabled = true;
            comboBoxFctMapName.Location = new System.Drawing.Point(112, 38);
            comboBoxFctMapName.MaxLength = 48;
            comboBoxFctMapName.Name = "comboBoxFctMapName";
            comboBoxFctMapName.Size = new System.Drawing.Size(228, 21);
            comboBoxFctMapName.TabIndex = 1;
            comboBoxFctMapName.SelectedIndexChanged += new EventHandler(comboBoxFctMapName_SelectedIndexChanged);
            // 
            // labelExpression
            // 
            labelExpression.AutoSize = true;
            labelExpression.Location = new System.Drawing.Point(42, 86);
            labelExpression.Name = "labelExpression";
            labelExpression.Size = new System.Drawing.Size(55, 13);
            labelExpression.TabIndex = 2;
            labelExpression.Text = "Ausdruck:";
            // 
            // textBoxFunction
            // 
            textBoxFunction.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,0);
            textBoxFunction.Location = new System.Drawing.Point(112, 83);
            textBoxFunction.MaxLength = 2048;
            textBoxFunction.Multiline = true;
            textBoxFunction.Name = "textBoxFunction";
            textBoxFunction.ScrollBars = ScrollBars.Vertical;
            textBoxFunction.Size = new System.Drawing.Size(268, 108);
            textBoxFunction.TabIndex = 3;
            // 
            // buttonDoCalculation
            // 
            buttonDoCalculation.Location = new System.Drawing.Point(45, 306);
            buttonDoCalculation.Name = "buttonDoCalculation";
            buttonDoCalculation.Size = new System.Drawing.Size(124, 23);
            buttonDoCalculation.TabIndex = 9;
            buttonDoCalculation.Text = "berechnen";
            buttonDoCalculation.UseVisualStyleBackColor = true;
            buttonDoCalculation.Click += new EventHandler(buttonDoCalculation_Click);
            // 
            // labelResultTag
            //
            labelResultTag.AutoSize = true;
            labelResultTag.Location = new System.Drawing.Point(208, 311);
            labelResultTag.Name = "labelResultTag";
            labelResultTag.Size = new System.Drawing.Size(60, 13);
            labelResultTag.TabIndex = 5;
            labelResultTag.Text = "Ergebnis = ";
            // 
            // labelResultKart
            // 
            labelResultKart.Location = new System.Drawing.Point(266, 311);
            labelResultKart.Name = "labelResultKart";
            labelResultKart.Size = new System.Drawing.Size(192, 18);
            labelResultKart.TabIndex = 6;
            // 
            // buttonOk
            // 
            buttonOk.Location = new System.Drawing.Point(305, 371);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 10;
            buttonOk.Text = "Schließen";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // labelSetVariable
            // 
            labelSetVariable.AutoSize = true;
            labelSetVariable.Location = new System.Drawing.Point(89, 229);
            labelSetVariable.Name = "labelSetVariable";
            labelSetVariable.Size = new System.Drawing.Size(13, 13);
            labelSetVariable.TabIndex = 8;
            labelSetVariable.Text = "=";
            // 
            // textBoxVariableReValue
            // 
            textBoxVariableReValue.Location = new System.Drawing.Point(112, 226);
            textBoxVariableReValue.MaxLength = 16;
            textBoxVariableReValue.Name = "textBoxVariableReValue";
            textBoxVariableReValue.Size = new System.Drawing.Size(102, 20);
            textBoxVariableReValue.TabIndex = 7;
            // 
            // textBoxVariable
            // 
            textBoxVariable.Location = new System.Drawing.Point(45, 226);
            textBoxVariable.MaxLength = 16;
            textBoxVariable.Name = "textBoxVariable";
            textBoxVariable.Size = new System.Drawing.Size(38, 20);
            textBoxVariable.TabIndex = 4;
            textBoxVariable.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(252, 334);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(16, 13);
            label1.TabIndex = 9;
            label1.Text = "= ";
            // 
            // labelResultPolar
            // 
            labelResultPolar.Location = new System.Drawing.Point(266, 334);
            labelResultPolar.Name = "labelResultPolar";
            labelResultPolar.Size = new System.Drawing.Size(192, 18);
            labelResultPolar.TabIndex = 10;
            // 
            // groupBoxVarType
            // 
            groupBoxVarType.Controls.Add(radioButtonComplexType);
            groupBoxVarType.Controls.Add(radioButtonRealType);
            groupBoxVarType.Location = new System.Drawing.Point(266, 209);
            groupBoxVarType.Name = "groupBoxVarType";
            groupBoxVarType.Size = new System.Drawing.Size(114, 75);
            groupBoxVarType.TabIndex = 5;
            groupBoxVarType.TabStop = false;
            groupBoxVarType.Text = "Variablentyp:";
            // 
            // radioButtonComplexType
            // 
            radioButtonComplexType.AutoSize = true;
            radioButtonComplexType.Location = new System.Drawing.Point(19, 42);
            radioButtonComplexType.Name = "radioButtonComplexType";
            radioButtonComplexType.Size = new System.Drawing.Size(64, 17);
            radioButtonComplexType.TabIndex = 6;
            radioButtonComplexType.Text = "komplex";
            radioButtonComplexType.UseVisualStyleBackColor = true;
            radioButtonComplexType.CheckedChanged += new EventHandler(radioButtonComplexType_CheckedChanged);
            // 
            // radioButtonRealType
            // 
            radioButtonRealType.AutoSize = true;
            radioButtonRealType.Location = new System.Drawing.Point(19, 19);
            radioButtonRealType.Name = "radioButtonRealType";
            radioButtonRealType.Size = new System.Drawing.Size(44, 17);
            radioButtonRealType.TabIndex = 5;
            radioButtonRealType.Text = "reell";
            radioButtonRealType.UseVisualStyleBackColor = true;
            radioButtonRealType.CheckedChanged += new EventHandler(radioButtonRealType_CheckedChanged);
            // 
            // textBoxVariableImValue
            // 
            textBoxVariableImValue.Location = new System.Drawing.Point(112, 252);
            textBoxVariableImValue.MaxLength = 16;
            textBoxVariableImValue.Name = "textBoxVariableImValue";
            textBoxVariableImValue.Size = new System.Drawing.Size(102, 20);
            textBoxVariableImValue.TabIndex = 8;
            // 
            // labelImValue
            // 
            labelImValue.AutoSize = true;
            labelImValue.Location = new System.Drawing.Point(221, 258);
            labelImValue.Name = "labelImValue";
            labelImValue.Size = new System.Drawing.Size(9, 13);
            labelImValue.TabIndex = 13;
            labelImValue.Text = "i";
            // 
            // labelImPlus
            // 
            labelImPlus.AutoSize = true;
            labelImPlus.Location = new System.Drawing.Point(92, 257);
            labelImPlus.Name = "labelImPlus";
            labelImPlus.Size = new System.Drawing.Size(13, 13);
            labelImPlus.TabIndex = 14;
            labelImPlus.Text = "+";
            // 
            // MVCalculatorForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(451, 425);
            Controls.Add(labelImPlus);
            Controls.Add(labelImValue);
            Controls.Add(textBoxVariableImValue);
            Controls.Add(groupBoxVarType);
            Controls.Add(labelResultPolar);
            Controls.Add(label1);
            Controls.Add(textBoxVariable);
            Controls.Add(textBoxVariableReValue);
            Controls.Add(labelSetVariable);
            Controls.Add(buttonOk);
            Controls.Add(labelResultKart);
            Controls.Add(labelResultTag);
            Controls.Add(buttonDoCalculation);
            Controls.Add(textBoxFunction);
            Controls.Add(labelExpression);
            Controls.Add(comboBoxFctMapName);
            Controls.Add(labelFunction);
            KeyPreview = true;
            MaximumSize = new System.Drawing.Size(467, 464);
            MinimumSize = new System.Drawing.Size(467, 464);
            Name = "MVCalculatorForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Online-Rechner";
            KeyDown += new KeyEventHandler(MVCalculatorForm_KeyDown);
            groupBoxVarType.ResumeLayout(false);
            groupBoxVarType.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
