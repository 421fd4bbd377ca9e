/*
 * Edits a list of map definitions in a modal WinForms dialog by working on private copies and
 * writing them back to the caller's list only on OK. The constructor copies each caller entry into
 * localDlgMapList and fills the name combo box, and each selection loads that entry into the
 * controls through fillData. "setzen" reads the controls through getDataItem, checks them with
 * validationCheck against the step and angle limits and the model's constant list, and then
 * replaces or appends the entry by name. OK copies the working list into the caller's list and
 * sets DialogResult.OK only if something was added, replaced or deleted; Cancel and Escape throw
 * the working list away.
 */
using System;
using System.Windows.Forms;

using IxleNia;

namespace IxleNia_Version1
{
	public class MVMappingForm : Form
	{
		/// <summary>
		/// Model handed in by the caller; used to check the map variable against its constants and
		/// passed on to the calculator dialog.
		/// </summary>
		private MVModel				pOrgModel;
		/// <summary>
		/// Working copies edited by the dialog; entries are matched by name, and an added name that
		/// already exists replaces the old entry's data.
		/// </summary>
		private System.Collections.Generic.List<MVMapDefinition>		localDlgMapList;
		/// <summary>
		/// The caller's list; it is read once in the constructor and only written again in
		/// ButtonOkClick.
		/// </summary>
		private System.Collections.Generic.List<MVMapDefinition>		pOrgMapList;
		/// <summary>
		/// Set by any successful add, replace or delete; decides whether OK reports
		/// DialogResult.OK.
		/// </summary>
		private bool				dialogDataChanged;
		
		/// <summary>
		/// Inclusive limits for both steps and grid-steps of each pair of ranges.
		/// </summary>
		private const int			MVSTEPS_MAX			= 2000;
		private const int			MVSTEPS_MIN			= 1;
		/// <summary>
		/// Allowed phi range in polar notation, about ±47.12 radians.
		/// </summary>
		private const double		MV_PHI_MIN			= -15d*Math.PI;
		private const double		MV_PHI_MAX			= +15d*Math.PI;
		
		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxReSteps;
		private System.Windows.Forms.Label labelReSteps;
		private System.Windows.Forms.TextBox textBoxReMax;
		private System.Windows.Forms.Label labelReMax;
		private System.Windows.Forms.TextBox textBoxReMin;
		private System.Windows.Forms.Label labelReMin;
		private System.Windows.Forms.TextBox textBoxVariable;
		private System.Windows.Forms.Label labelVariable;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.TextBox textBoxMap;
		private System.Windows.Forms.Label labelMap;
		private System.Windows.Forms.ComboBox comboBoxMapName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxReGridSteps;
		private System.Windows.Forms.Label labelReGridSteps;
		private System.Windows.Forms.TextBox textBoxImGridSteps;
		private System.Windows.Forms.Label labelImGridSteps;
		private System.Windows.Forms.TextBox textBoxImSteps;
		private System.Windows.Forms.Label labelImSteps;
		private System.Windows.Forms.TextBox textBoxImMax;
		private System.Windows.Forms.Label labelImMax;
		private System.Windows.Forms.TextBox textBoxImMin;
		private System.Windows.Forms.Label labelImMin;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonPolar;
		private System.Windows.Forms.RadioButton radioButtonCartesian;
		private System.Windows.Forms.Button buttonCalculator;
		
		public MVMappingForm(object sender, MVModel pOM, System.Collections.Generic.List<MVMapDefinition> pOML)
		{
			InitializeComponent();
			
			// The icon is read from a manifest resource looked up relative to this type's
			// namespace.
			Icon			= new System.Drawing.Icon(this.GetType(), "IxleNia_Icon17.ico");
			pOrgModel		= pOM;
			pOrgMapList		= pOML;
			
			localDlgMapList	= new System.Collections.Generic.List<MVMapDefinition>();
			dialogDataChanged	= false;
			if (pOrgMapList != null) {
				foreach (MVMapDefinition actItem in pOrgMapList) {
					// Working on copies keeps the caller's entries unchanged until OK.
					localDlgMapList.Add(actItem.getCopy());
					comboBoxMapName.Items.Add(actItem.name);
				}
			}
			
			if (comboBoxMapName.Items.Count > 0) {
				// Setting the index fires ComboBoxMapNameSelectedIndexChanged, so the first entry
				// is shown in the controls at once.
				comboBoxMapName.SelectedIndex				= 0;
			}
		}
		
		private void fillData(MVMapDefinition mvMapDef)
		{
			textBoxMap.Text										= mvMapDef.mapStr;
			textBoxVariable.Text								= mvMapDef.variable;
			checkBoxVisible.Checked								= mvMapDef.visible;
			
			if (mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
				radioButtonPolar.Checked						= true;
			} else {
				radioButtonCartesian.Checked					= true;
			}
			
			MVMapVariablePart re								= mvMapDef.re;
			MVMapVariablePart im								= mvMapDef.im;

			// min and max go through MVExpression.getValueString, while steps and grid-steps are
			// plain integer text.
			textBoxReMin.Text									= MVExpression.getValueString(re.min, null);
			textBoxReMax.Text									= MVExpression.getValueString(re.max, null);
			textBoxReSteps.Text									= re.steps.ToString();
			textBoxReGridSteps.Text								= re.gridSteps.ToString();
			
			textBoxImMin.Text									= MVExpression.getValueString(im.min, null);
			textBoxImMax.Text									= MVExpression.getValueString(im.max, null);
			textBoxImSteps.Text									= im.steps.ToString();
			textBoxImGridSteps.Text								= im.gridSteps.ToString();
		}
		
		/// <summary>
		/// Builds a new definition from the controls; rc_Str stays empty on success, otherwise it
		/// lists each field that could not be parsed, under a header line.
		/// </summary>
		private MVMapDefinition getDataItem(out string rc_Str)
		{
			rc_Str												= string.Empty;
			
			MVMapDefinition mvMapDef							= new MVMapDefinition();
			mvMapDef.name										= MVExpression.getPreparedPlotNameString(comboBoxMapName.Text);
			mvMapDef.mapStr										= MVExpression.prepareForProcessing(textBoxMap.Text);
			mvMapDef.variable									= MVExpression.getPreparedNameString(textBoxVariable.Text);
			mvMapDef.visible									= checkBoxVisible.Checked;
			
			if (radioButtonPolar.Checked) {
				mvMapDef.notation								= MVMapDefinition.mvMapNotation.POLAR;
			} else {
				mvMapDef.notation								= MVMapDefinition.mvMapNotation.CARTESIAN;
			}
			
			MVMapVariablePart re								= mvMapDef.re;
			MVMapVariablePart im								= mvMapDef.im;

			double val;
			// Header that is put in front of the field list only when at least one field failed.
			string	strMessage										= "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

			if (!MVExpression.getDoubleFromString(textBoxReMin.Text, out re.min)) {
				rc_Str											+= "\t- min (linke Spalte)\r\n";
			}
			
			if (!MVExpression.getDoubleFromString(textBoxReMax.Text, out re.max)) {
				rc_Str											+= "\t- max (linke Spalte)\r\n";
			}
			
			if (!MVExpression.getDoubleFromString(textBoxReSteps.Text, out val)) {
				rc_Str											+= "\t- Steps (linke Spalte)\r\n";
			}
			// The value is truncated toward zero and assigned even if parsing failed; "12.7" gives
			// 12 steps.
			re.steps											= (int) val;

			if (!MVExpression.getDoubleFromString(textBoxReGridSteps.Text, out val)) {
				rc_Str											+= "\t- Grid Steps (linke Spalte)\r\n";
			}
			re.gridSteps										= (int) val;
			
			if (!MVExpression.getDoubleFromString(textBoxImMin.Text, out im.min)) {
				rc_Str											+= "\t- min (rechte Spalte)\r\n";
			}
			
			if (!MVExpression.getDoubleFromString(textBoxImMax.Text, out im.max)) {
				rc_Str											+= "\t- max (rechte Spalte)\r\n";
			}
			
			if (!MVExpression.getDoubleFromString(textBoxImSteps.Text, out val)) {
				rc_Str											+= "\t- Steps (rechte Spalte)\r\n";
			}
			im.steps											= (int) val;

			if (!MVExpression.getDoubleFromString(textBoxImGridSteps.Text, out val)) {
				rc_Str											+= "\t- Grid Steps (rechte Spalte)\r\n";
			}
			im.gridSteps										= (int) val;
			
			// Because the header is added only here, an empty rc_Str tells the caller that every
			// field was read.
			if (rc_Str.Length > 0) {
				rc_Str											= strMessage + rc_Str;
			}
			
			return mvMapDef;
		}

		/// <summary>
		/// Builds a definition just complete enough for the calculator: the name falls back to
		/// "tmp", the variable falls back to "x", and only the two minimum values are read.
		/// </summary>
		private MVMapDefinition getOnlyNecessaryDataForCalculator()
		{
			
			MVMapDefinition mvMapDef							= new MVMapDefinition();
			mvMapDef.name										= (MVExpression.getPreparedPlotNameString(comboBoxMapName.Text).Length > 0) ? MVExpression.getPreparedPlotNameString(comboBoxMapName.Text) : "tmp";
			mvMapDef.mapStr										= MVExpression.prepareForProcessing(textBoxMap.Text);
			mvMapDef.variable									= (MVExpression.getPreparedNameString(textBoxVariable.Text).Length > 0) ? MVExpression.getPreparedNameString(textBoxVariable.Text) : "x";
			
			MVMapVariablePart re								= mvMapDef.re;
			MVMapVariablePart im								= mvMapDef.im;

			// The parse result is ignored, so bad text does not stop the calculator from opening.
			MVExpression.getDoubleFromString(textBoxReMin.Text, out re.min);
			
			MVExpression.getDoubleFromString(textBoxImMin.Text, out im.min);
			
			return mvMapDef;
		}

		/// <summary>
		/// Returns true only if every rule passes and the variable is accepted; all range errors
		/// are gathered and shown in one message box.
		/// </summary>
		private bool validationCheck(MVMapDefinition mvMapDef, out string rc_Str)
		{
			rc_Str												= string.Empty;
			
			// Name checks append their own messages to rc_Str by ref.
			MVExpression.isValidPlotName(mvMapDef.name, ref rc_Str);
			
			if (mvMapDef.mapStr.Length == 0) {
				rc_Str											+= "\t- Keine Funktion eingegeben!\r\n";
			}
			
			MVExpression.isValidName(mvMapDef.variable, ref rc_Str);
			
			MVMapVariablePart re								= mvMapDef.re;
			MVMapVariablePart im								= mvMapDef.im;
			
			// The message prefix follows the notation, so in polar notation errors name r and phi
			// instead of re and im.
			string reStr										= (mvMapDef.notation == MVMapDefinition.mvMapNotation.CARTESIAN) ? "re=konst.: " : "r=konst.: ";
			string imStr										= (mvMapDef.notation == MVMapDefinition.mvMapNotation.CARTESIAN) ? "im=konst.: " : "phi=konst.: ";

			// Check data
			if (re.min > re.max) {
				rc_Str											+= "\t- " + reStr +"Minimum größer als Maximum!\r\n";
			}
			
			if (re.steps < MVSTEPS_MIN || re.steps > MVSTEPS_MAX) {
				rc_Str											+= "\t- " + reStr +"steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() + "]!\r\n";
			}

			if (re.gridSteps < MVSTEPS_MIN || re.gridSteps > MVSTEPS_MAX) {
				rc_Str											+= "\t- " + reStr +"grid-steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() + "]!\r\n";
			}
			
			// Example: steps 100 with grid-steps 200 fails, while 200 and 100 passes.
			if (re.steps < re.gridSteps) {
				rc_Str											+= "\t- " + reStr + "steps kleiner als grid-steps!\r\n";
			}
			
			if (mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
				// A radius must not be negative, so both ends of the r range must be at least 0.
				if (re.min < 0.0 || re.max < 0.0) {
					rc_Str										+= "\t- " + reStr +"polare Notation und min- oder max-Wert < 0!\r\n";
				}
			}
			
			// Check data
			if (im.min > im.max) {
				rc_Str											+= "\t- " + imStr +"Minimum größer als Maximum!\r\n";
			}
			
			if (im.steps < MVSTEPS_MIN || im.steps > MVSTEPS_MAX) {
				rc_Str											+= "\t- " + imStr +"steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() + "]!\r\n";
			}
			
			if (im.gridSteps < MVSTEPS_MIN || im.gridSteps > MVSTEPS_MAX) {
				rc_Str											+= "\t- " + imStr +"grid-steps außerhalb des zulässigen Bereichs [" + MVSTEPS_MIN.ToString() + " , " + MVSTEPS_MAX.ToString() + "]!\r\n";
			}
			
			if (im.steps < im.gridSteps) {
				rc_Str											+= "\t- " + imStr + "steps kleiner als grid-steps!\r\n";
			}
			
			// In polar notation the second pair is phi, which must lie within MV_PHI_MIN and
			// MV_PHI_MAX (±15π).
			if (mvMapDef.notation == MVMapDefinition.mvMapNotation.POLAR) {
				if (im.min < MV_PHI_MIN || im.max > MV_PHI_MAX) {
					rc_Str										+= "\t- " + imStr +"polare Notation und min- oder max-Wert außerhalb [-15 pi , 15 pi]!\r\n";
				}
			}
			
			if (rc_Str.Length > 0) {
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
			} else {
				// rc_Str is overwritten here with the model's message, and only a Yes answer keeps
				// the map; No or Cancel returns false.
				if (!pOrgModel.checkVariableInConstantList(mvMapDef.variable, out rc_Str)) {
					return (MessageBox.Show(rc_Str + "\r\nSoll die konforme Abbildung dennoch so mit der Variablen [" + mvMapDef.variable + "] übernommen werden? Diese Abbildung würde dann nicht gezeichnet!\r\n", "Hinweis!", MessageBoxButtons.YesNoCancel) == DialogResult.Yes) ? true : false;
				}
			}

			// Reached with rc_Str empty only when no message was collected.
			return ((rc_Str.Length > 0) ? false : true);
		}
		
		void TextBoxVariableTextChanged(object sender, EventArgs e)
		{
			// Keeps the function label in step with the variable, e.g. "w" gives "z(w) =".
			labelMap.Text										= "z(" + textBoxVariable.Text + ") =";
		}
		
		void ComboBoxMapNameSelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// The selection is null right after the selected item was deleted.
				if (comboBoxMapName.SelectedItem == null) {
					return;
				}
				string	selectedName								= comboBoxMapName.SelectedItem.ToString();
				// Exact, case-sensitive name match against the working copies.
				MVMapDefinition mvMapDef				= localDlgMapList.Find(x => string.Compare(x.name, selectedName) == 0);
				if (mvMapDef != null) {
					// gefunden
					fillData(mvMapDef);
				} else {
					MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
				}
				
			} catch (Exception err) {
				MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" +err.Message +"]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void RadioButtonCartesianCheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for the button that loses the check too; only the newly checked
			// one relabels the fields.
			if (radioButtonCartesian.Checked) {
				labelReMin.Text	= "Re{}.min:";
				labelReMax.Text	= "Re{}.max:";
				labelImMin.Text	= "Im{}.min:";
				labelImMax.Text	= "Im{}.max:";
			}
		}
		
		void RadioButtonPolarCheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonPolar.Checked) {
				labelReMin.Text	= "r.min:";
				labelReMax.Text	= "r.max:";
				labelImMin.Text	= "phi.min:";
				labelImMax.Text	= "phi.max:";
			}
		}
		
		void ButtonDeleteClick(object sender, EventArgs e)
		{
			try {
				if (comboBoxMapName.SelectedItem == null) {
					return;
				}
				// A probe that holds only the name; List.Remove finds an entry only if
				// MVMapDefinition's Equals treats the probe as equal to it.
				MVMapDefinition mvMapDef				= new MVMapDefinition();
				mvMapDef.name							= comboBoxMapName.SelectedItem.ToString();
				
				if (!localDlgMapList.Remove(mvMapDef)) {
					MessageBox.Show("Zu löschende Daten konnten nicht gefunden werden!");
				} else {
					// Removing the selected item fires the selection handler with no selection.
					comboBoxMapName.Items.Remove(comboBoxMapName.SelectedItem);
					dialogDataChanged					= true;
				}
				
			} catch (Exception err) {
				MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" +err.Message +"]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void ButtonAddClick(object sender, EventArgs e)
		{
			MVMapDefinition mvMapDefFound								= null;
			
			try {
				string	rc_Str											= string.Empty;
				MVMapDefinition mvMapDef = getDataItem(out rc_Str);

				if (rc_Str.Length > 0) {
					MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\r\n\r\n" + rc_Str, "Fehler");
				} else {
					if (validationCheck(mvMapDef, out rc_Str)) {
						// A name that is already there replaces that entry instead of adding a
						// duplicate.
						mvMapDefFound								= localDlgMapList.Find(x => string.Compare(x.name, mvMapDef.name) == 0);
						if (mvMapDefFound != null) {
							// gefunden
							mvMapDefFound.mvPenUConst.copyTo(mvMapDef.mvPenUConst);
							mvMapDefFound.mvPenVConst.copyTo(mvMapDef.mvPenVConst);
							mvMapDefFound.mvLegend.copyTo(mvMapDef.mvLegend);
							mvMapDef.copyTo(mvMapDefFound);
						} else {
							// New names go into both the list and the combo box so they stay in
							// step.
							localDlgMapList.Add(mvMapDef);
							comboBoxMapName.Items.Add(mvMapDef.name);
						}
						dialogDataChanged					= true;
					}
				}
			} catch (Exception err) {
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\n\nMessage: [" +err.Message +"]\n", "Fehler", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void ButtonCalculatorClick(object sender, EventArgs e)
		{
			try {
				MVMapDefinition mvMapDef								= getOnlyNecessaryDataForCalculator();
				System.Collections.Generic.List<MVMapDefinition> mvMapList	= new System.Collections.Generic.List<MVMapDefinition>();
				mvMapList.Add(mvMapDef);
				
				// The using block disposes the calculator dialog once its modal loop ends; the
				// temporary list is cleared afterwards.
				using (MVCalculatorForm dlg								= new MVCalculatorForm(this, pOrgModel, null, mvMapList))
					dlg.ShowDialog();

				mvMapList.Clear();
				mvMapList										= null;
				
			} catch (Exception err) {
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\nMessage: [" +err.Message +"]\n", "Fehler", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void ButtonCancelClick(object sender, EventArgs e)
		{
			try {
				// The caller's list is untouched, so cancelling discards every change made in the
				// dialog.
				localDlgMapList.Clear();
				Close();
			} catch (Exception err) {
				MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" +err.Message +"]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void ButtonOkClick(object sender, EventArgs e)
		{
			try {
				// Replaces the caller's contents with the working objects themselves, not copies;
				// the local list is then emptied, but the objects stay in the caller's list.
				pOrgMapList.Clear();
				foreach (MVMapDefinition actItem in localDlgMapList) {
					pOrgMapList.Add(actItem);
				}
				localDlgMapList.Clear();
				// Pressing OK without any change does not set DialogResult.OK.
				if (dialogDataChanged) {
					DialogResult					= DialogResult.OK;
				}
				Close();
				
			} catch (Exception err) {
				MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" +err.Message +"]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		void MVMappingForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1) {

				// With KeyPreview on, the form sees F1 before the focused control and opens the
				// help file at the keyword index.
				Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Abbildungen");
				return;
			}

			
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				
				// ButtonCancelClick does not read its event arguments, so null is passed.
				ButtonCancelClick(sender, null);
				
				return;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and places all controls and wires their event handlers; the fixed minimum and
		/// maximum size keep the form from being resized.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxVisible = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.textBoxReSteps = new System.Windows.Forms.TextBox();
			this.labelReSteps = new System.Windows.Forms.Label();
			this.textBoxReMax = new System.Windows.Forms.TextBox();
			this.labelReMax = new System.Windows.Forms.Label();
			this.textBoxReMin = new System.Windows.Forms.TextBox();
			this.labelReMin = new System.Windows.Forms.Label();
			this.textBoxVariable = new System.Windows.Forms.TextBox();
			this.labelVariable = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.textBoxMap = new System.Windows.Forms.TextBox();
			this.labelMap = new System.Windows.Forms.Label();
			this.comboBoxMapName = new System.Windows.Forms.ComboBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxReGridSteps = new System.Windows.Forms.TextBox();
			this.labelReGridSteps = new System.Windows.Forms.Label();
			this.textBoxImGridSteps = new System.Windows.Forms.TextBox();
			this.labelImGridSteps = new System.Windows.Forms.Label();
			this.textBoxImSteps = new System.Windows.Forms.TextBox();
			this.labelImSteps = new System.Windows.Forms.Label();
			this.textBoxImMax = new System.Windows.Forms.TextBox();
			this.labelImMax = new System.Windows.Forms.Label();
			this.textBoxImMin = new System.Windows.Forms.TextBox();
			this.labelImMin = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonPolar = new System.Windows.Forms.RadioButton();
			this.radioButtonCartesian = new System.Windows.Forms.RadioButton();
			this.buttonCalculator = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxVisible
			// 
			this.checkBoxVisible.AutoSize = true;
			this.checkBoxVisible.Checked = true;
			this.checkBoxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxVisible.Location = new System.Drawing.Point(321, 270);
			this.checkBoxVisible.Name = "checkBoxVisible";
			this.checkBoxVisible.Size = new System.Drawing.Size(56, 17);
			this.checkBoxVisible.TabIndex = 14;
			this.checkBoxVisible.Text = "Visible";
			this.checkBoxVisible.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(260, 535);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(110, 23);
			this.buttonOk.TabIndex = 19;
			this.buttonOk.Text = "ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(57, 535);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(110, 23);
			this.buttonCancel.TabIndex = 18;
			this.buttonCancel.Text = "abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// textBoxReSteps
			// 
			this.textBoxReSteps.Location = new System.Drawing.Point(99, 433);
			this.textBoxReSteps.MaxLength = 16;
			this.textBoxReSteps.Name = "textBoxReSteps";
			this.textBoxReSteps.Size = new System.Drawing.Size(68, 20);
			this.textBoxReSteps.TabIndex = 8;
			// 
			// labelReSteps
			// 
			this.labelReSteps.AutoSize = true;
			this.labelReSteps.Location = new System.Drawing.Point(38, 436);
			this.labelReSteps.Name = "labelReSteps";
			this.labelReSteps.Size = new System.Drawing.Size(37, 13);
			this.labelReSteps.TabIndex = 28;
			this.labelReSteps.Text = "Steps:";
			// 
			// textBoxReMax
			// 
			this.textBoxReMax.Location = new System.Drawing.Point(99, 393);
			this.textBoxReMax.MaxLength = 16;
			this.textBoxReMax.Name = "textBoxReMax";
			this.textBoxReMax.Size = new System.Drawing.Size(68, 20);
			this.textBoxReMax.TabIndex = 7;
			// 
			// labelReMax
			// 
			this.labelReMax.AutoSize = true;
			this.labelReMax.Location = new System.Drawing.Point(38, 396);
			this.labelReMax.Name = "labelReMax";
			this.labelReMax.Size = new System.Drawing.Size(54, 13);
			this.labelReMax.TabIndex = 26;
			this.labelReMax.Text = "Re{}.max:";
			// 
			// textBoxReMin
			// 
			this.textBoxReMin.Location = new System.Drawing.Point(99, 353);
			this.textBoxReMin.MaxLength = 16;
			this.textBoxReMin.Name = "textBoxReMin";
			this.textBoxReMin.Size = new System.Drawing.Size(68, 20);
			this.textBoxReMin.TabIndex = 6;
			// 
			// labelReMin
			// 
			this.labelReMin.AutoSize = true;
			this.labelReMin.Location = new System.Drawing.Point(38, 356);
			this.labelReMin.Name = "labelReMin";
			this.labelReMin.Size = new System.Drawing.Size(51, 13);
			this.labelReMin.TabIndex = 22;
			this.labelReMin.Text = "Re{}.min:";
			// 
			// textBoxVariable
			// 
			this.textBoxVariable.Location = new System.Drawing.Point(99, 225);
			this.textBoxVariable.MaxLength = 16;
			this.textBoxVariable.Name = "textBoxVariable";
			this.textBoxVariable.Size = new System.Drawing.Size(68, 20);
			this.textBoxVariable.TabIndex = 3;
			this.textBoxVariable.TextChanged += new System.EventHandler(this.TextBoxVariableTextChanged);
			// 
			// labelVariable
			// 
			this.labelVariable.AutoSize = true;
			this.labelVariable.Location = new System.Drawing.Point(38, 228);
			this.labelVariable.Name = "labelVariable";
			this.labelVariable.Size = new System.Drawing.Size(48, 13);
			this.labelVariable.TabIndex = 19;
			this.labelVariable.Text = "Variable:";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(302, 62);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 23);
			this.buttonDelete.TabIndex = 16;
			this.buttonDelete.Text = "löschen";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(302, 33);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 15;
			this.buttonAdd.Text = "setzen";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
			// 
			// textBoxMap
			// 
			this.textBoxMap.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMap.Location = new System.Drawing.Point(99, 112);
			this.textBoxMap.MaxLength = 2048;
			this.textBoxMap.Multiline = true;
			this.textBoxMap.Name = "textBoxMap";
			this.textBoxMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMap.Size = new System.Drawing.Size(278, 84);
			this.textBoxMap.TabIndex = 2;
			// 
			// labelMap
			// 
			this.labelMap.AutoSize = true;
			this.labelMap.Location = new System.Drawing.Point(38, 115);
			this.labelMap.Name = "labelMap";
			this.labelMap.Size = new System.Drawing.Size(33, 13);
			this.labelMap.TabIndex = 15;
			this.labelMap.Text = "z( ) = ";
			// 
			// comboBoxMapName
			// 
			this.comboBoxMapName.FormattingEnabled = true;
			this.comboBoxMapName.Location = new System.Drawing.Point(99, 33);
			this.comboBoxMapName.MaxLength = 48;
			this.comboBoxMapName.Name = "comboBoxMapName";
			this.comboBoxMapName.Size = new System.Drawing.Size(190, 21);
			this.comboBoxMapName.TabIndex = 1;
			this.comboBoxMapName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMapNameSelectedIndexChanged);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(38, 36);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(38, 13);
			this.labelName.TabIndex = 13;
			this.labelName.Text = "Name:";
			// 
			// textBoxReGridSteps
			// 
			this.textBoxReGridSteps.Location = new System.Drawing.Point(99, 473);
			this.textBoxReGridSteps.MaxLength = 16;
			this.textBoxReGridSteps.Name = "textBoxReGridSteps";
			this.textBoxReGridSteps.Size = new System.Drawing.Size(68, 20);
			this.textBoxReGridSteps.TabIndex = 9;
			// 
			// labelReGridSteps
			// 
			this.labelReGridSteps.AutoSize = true;
			this.labelReGridSteps.Location = new System.Drawing.Point(38, 476);
			this.labelReGridSteps.Name = "labelReGridSteps";
			this.labelReGridSteps.Size = new System.Drawing.Size(59, 13);
			this.labelReGridSteps.TabIndex = 31;
			this.labelReGridSteps.Text = "Steps.Grid:";
			// 
			// textBoxImGridSteps
			// 
			this.textBoxImGridSteps.Location = new System.Drawing.Point(302, 473);
			this.textBoxImGridSteps.MaxLength = 16;
			this.textBoxImGridSteps.Name = "textBoxImGridSteps";
			this.textBoxImGridSteps.Size = new System.Drawing.Size(68, 20);
			this.textBoxImGridSteps.TabIndex = 13;
			// 
			// labelImGridSteps
			// 
			this.labelImGridSteps.AutoSize = true;
			this.labelImGridSteps.Location = new System.Drawing.Point(241, 476);
			this.labelImGridSteps.Name = "labelImGridSteps";
			this.labelImGridSteps.Size = new System.Drawing.Size(59, 13);
			this.labelImGridSteps.TabIndex = 39;
			this.labelImGridSteps.Text = "Steps.Grid:";
			// 
			// textBoxImSteps
			// 
			this.textBoxImSteps.Location = new System.Drawing.Point(302, 433);
			this.textBoxImSteps.MaxLength = 16;
			this.textBoxImSteps.Name = "textBoxImSteps";
			this.textBoxImSteps.Size = new System.Drawing.Size(68, 20);
			this.textBoxImSteps.TabIndex = 12;
			// 
			// labelImSteps
			// 
			this.labelImSteps.AutoSize = true;
			this.labelImSteps.Location = new System.Drawing.Point(241, 436);
			this.labelImSteps.Name = "labelImSteps";
			this.labelImSteps.Size = new System.Drawing.Size(37, 13);
			this.labelImSteps.TabIndex = 37;
			this.labelImSteps.Text = "Steps:";
			// 
			// textBoxImMax
			// 
			this.textBoxImMax.Location = new System.Drawing.Point(302, 393);
			this.textBoxImMax.MaxLength = 16;
			this.textBoxImMax.Name = "textBoxImMax";
			this.textBoxImMax.Size = new System.Drawing.Size(68, 20);
			this.textBoxImMax.TabIndex = 11;
			// 
			// labelImMax
			// 
			this.labelImMax.AutoSize = true;
			this.labelImMax.Location = new System.Drawing.Point(241, 396);
			this.labelImMax.Name = "labelImMax";
			this.labelImMax.Size = new System.Drawing.Size(51, 13);
			this.labelImMax.TabIndex = 36;
			this.labelImMax.Text = "Im{}.max:";
			// 
			// textBoxImMin
			// 
			this.textBoxImMin.Location = new System.Drawing.Point(302, 353);
			this.textBoxImMin.MaxLength = 16;
			this.textBoxImMin.Name = "textBoxImMin";
			this.textBoxImMin.Size = new System.Drawing.Size(68, 20);
			this.textBoxImMin.TabIndex = 10;
			// 
			// labelImMin
			// 
			this.labelImMin.AutoSize = true;
			this.labelImMin.Location = new System.Drawing.Point(241, 356);
			this.labelImMin.Name = "labelImMin";
			this.labelImMin.Size = new System.Drawing.Size(48, 13);
			this.labelImMin.TabIndex = 35;
			this.labelImMin.Text = "Im{}.min:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonPolar);
			this.groupBox1.Controls.Add(this.radioButtonCartesian);
			this.groupBox1.Location = new System.Drawing.Point(99, 261);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(138, 76);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Notation:";
			// 
			// radioButtonPolar
			// 
			this.radioButtonPolar.AutoSize = true;
			this.radioButtonPolar.Location = new System.Drawing.Point(23, 44);
			this.radioButtonPolar.Name = "radioButtonPolar";
			this.radioButtonPolar.Size = new System.Drawing.Size(113, 17);
			this.radioButtonPolar.TabIndex = 5;
			this.radioButtonPolar.Text = "polar ( r*exp(i*phi) )";
			this.radioButtonPolar.UseVisualStyleBackColor = true;
			this.radioButtonPolar.CheckedChanged += new System.EventHandler(this.RadioButtonPolarCheckedChanged);
			// 
			// radioButtonCartesian
			// 
			this.radioButtonCartesian.AutoSize = true;
			this.radioButtonCartesian.Checked = true;
			this.radioButtonCartesian.Location = new System.Drawing.Point(23, 21);
			this.radioButtonCartesian.Name = "radioButtonCartesian";
			this.radioButtonCartesian.Size = new System.Drawing.Size(112, 17);
			this.radioButtonCartesian.TabIndex = 4;
			this.radioButtonCartesian.TabStop = true;
			this.radioButtonCartesian.Text = "kartesisch ( u+i*v )";
			this.radioButtonCartesian.UseVisualStyleBackColor = true;
			this.radioButtonCartesian.CheckedChanged += new System.EventHandler(this.RadioButtonCartesianCheckedChanged);
			// 
			// buttonCalculator
			// 
			this.buttonCalculator.Location = new System.Drawing.Point(302, 223);
			this.buttonCalculator.Name = "buttonCalculator";
			this.buttonCalculator.Size = new System.Drawing.Size(75, 23);
			this.buttonCalculator.TabIndex = 17;
			this.buttonCalculator.Text = "Rechner...";
			this.buttonCalculator.UseVisualStyleBackColor = true;
			this.buttonCalculator.Click += new System.EventHandler(this.ButtonCalculatorClick);
			// 
			// MVMappingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 590);
			this.Controls.Add(this.buttonCalculator);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.textBoxImGridSteps);
			this.Controls.Add(this.labelImGridSteps);
			this.Controls.Add(this.textBoxImSteps);
			this.Controls.Add(this.labelImSteps);
			this.Controls.Add(this.textBoxImMax);
			this.Controls.Add(this.labelImMax);
			this.Controls.Add(this.textBoxImMin);
			this.Controls.Add(this.labelImMin);
			this.Controls.Add(this.textBoxReGridSteps);
			this.Controls.Add(this.labelReGridSteps);
			this.Controls.Add(this.checkBoxVisible);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.textBoxReSteps);
			this.Controls.Add(this.labelReSteps);
			this.Controls.Add(this.textBoxReMax);
			this.Controls.Add(this.labelReMax);
			this.Controls.Add(this.textBoxReMin);
			this.Controls.Add(this.labelReMin);
			this.Controls.Add(this.textBoxVariable);
			this.Controls.Add(this.labelVariable);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxMap);
			this.Controls.Add(this.labelMap);
			this.Controls.Add(this.comboBoxMapName);
			this.Controls.Add(this.labelName);
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(469, 629);
			this.MinimumSize = new System.Drawing.Size(469, 629);
			this.Name = "MVMappingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Abbildungen";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVMappingForm_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
