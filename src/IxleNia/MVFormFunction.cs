/*
 * Lets the user edit a list of function plots on a working copy and writes that copy back to the
 * caller's list only when OK is pressed. The constructor copies every entry into localPlotList,
 * and the combo box lists only the entries that are functions. Choosing a name fills the input
 * fields from its entry. Setting parses and validates the fields, then replaces or appends the
 * entry, while delete removes it. Cancel discards the copy, and OK moves every entry into the
 * original list, returning DialogResult.OK only if something changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxleNia {
	public class MVFormFunction : Form {
		private MVModel pOrgModel;        // Original-MathVisio
		/// <summary>
		/// Working copy that all buttons edit, so the caller's list stays untouched until OK.
		/// </summary>
		private List<MVSinglePlot> localPlotList;
		private List<MVSinglePlot> pOrgPlotList;
		/// <summary>
		/// Set by add and delete, and decides whether OK reports DialogResult.OK.
		/// </summary>
		private bool dialogDataChanged;
		/// <summary>
		/// Inclusive bounds on the step count, checked in validationCheck.
		/// </summary>
		private const int MVSTEPS_MAX = 2000;
		private const int MVSTEPS_MIN = 1;
		private IContainer components;
		private Label labelName;
		private ComboBox comboBoxName;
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
		public MVFormFunction(object sender, MVModel pOM, List<MVSinglePlot> pOSP) {
			InitializeComponent();
			Icon = new Icon(GetType(), "IxleNia_Icon18.ico");

			pOrgModel = pOM;
			pOrgPlotList = pOSP;                       // Originalliste sichern
			localPlotList = new List<MVSinglePlot>();  // Kopie erstellen
			dialogDataChanged = false;
			if (pOrgPlotList != null) {
				// Each entry is copied through getCopy, so edits to a selected function change
				// only the copy.
				foreach (MVSinglePlot item in pOrgPlotList)
					localPlotList.Add(item.getCopy());
			}
			updateComboBoxName();
			if (comboBoxName.Items.Count > 0)
				comboBoxName.SelectedIndex = 0;
		}

		//-----------------------------------------------------------------
		// Hilfsmethoden

		private void showStdExceptionMessage(Exception exc, string msgFirst = "") {
			MVVarious.showStdExceptionMessage(exc, msgFirst, "");
		}

		private void updateComboBoxName() {
			// Keeps the previous selection so it can be restored after the list is rebuilt; if
			// that name was deleted, nothing matches and the combo box is left without a
			// selection.
			string mySelected = (string)comboBoxName.SelectedItem;
			comboBoxName.Items.Clear();
			foreach (var item in localPlotList) {
				if (item.isFunction()) {
					comboBoxName.Items.Add(item.name);
				}
			}
			comboBoxName.SelectedItem = mySelected;
		}

		private void fillData(MVFctDefinition mvFctDef) {
			textBoxFct.Text = (mvFctDef.mcFct?.fctStr) ?? string.Empty;
			textBoxVariable.Text = mvFctDef.variable;
			textBoxMin.Text = MVExpression.getValueString(mvFctDef.xmin, null);
			textBoxMax.Text = MVExpression.getValueString(mvFctDef.xmax, null);
			textBoxSteps.Text = mvFctDef.steps.ToString();
			checkBoxVisible.Checked = mvFctDef.visible;
		}

		/// <summary>
		/// Parse errors are gathered into rc_Str, and the definition is still returned with
		/// whatever could be read, so the caller must check rc_Str before using it.
		/// </summary>
		private MVFctDefinition getDataItem(out string rc_Str) {
			MVFctDefinition mvFctDef = new MVFctDefinition();
			double nTemp;
			string myHdrStr = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

			rc_Str = string.Empty;
			mvFctDef.name = MVExpression.getPreparedPlotNameString(comboBoxName.Text);
			mvFctDef.mcFct.fctStr = MVExpression.correctFormerComplexSyntax( MVExpression.prepareForProcessing(textBoxFct.Text));
			mvFctDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text);
			if (!MVExpression.getDoubleFromString(textBoxMin.Text, out mvFctDef.xmin))
				rc_Str = rc_Str + "\t- xMin\r\n";
			if (!MVExpression.getDoubleFromString(textBoxMax.Text, out mvFctDef.xmax))
				rc_Str = rc_Str + "\t- xMax\r\n";
			if (!MVExpression.getDoubleFromString(textBoxSteps.Text, out nTemp))
				rc_Str = rc_Str + "\t- Schritte\r\n";
			// Fractional input is cut toward zero, for example "10.7" becomes 10 steps.
			mvFctDef.steps = (int)nTemp;
			mvFctDef.visible = checkBoxVisible.Checked;

			if (rc_Str.Length > 0)
				rc_Str = myHdrStr + rc_Str;
			return mvFctDef;
		}

		/// <summary>
		/// Reads only what the calculator needs, with no validation: an empty name becomes "tmp",
		/// an empty variable becomes "x", and the result of parsing min is ignored.
		/// </summary>
		private MVFctDefinition getOnlyNecessaryDataForCalculator() {
			MVFctDefinition mvFctDef = new MVFctDefinition();

			mvFctDef.name = MVExpression.getPreparedPlotNameString(comboBoxName.Text).Length > 0 ? MVExpression.getPreparedPlotNameString(comboBoxName.Text) : "tmp";
			mvFctDef.mcFct.fctStr = MVExpression.correctFormerComplexSyntax( MVExpression.prepareForProcessing(textBoxFct.Text));
			mvFctDef.variable = MVExpression.getPreparedNameString(textBoxVariable.Text).Length > 0 ? MVExpression.getPreparedNameString(textBoxVariable.Text) : "x";
			MVExpression.getDoubleFromString(textBoxMin.Text, out mvFctDef.xmin);
			return mvFctDef;
		}

		/// <summary>
		/// Gathers every problem before showing one message box, and returns true only when none
		/// were found; for example, steps 0 or 2001 fall outside [1, 2000].
		/// </summary>
		private bool validationCheck(MVFctDefinition mvFctDef, out string rc_Str) {
			rc_Str = string.Empty;
			MVExpression.isValidPlotName(mvFctDef.name, ref rc_Str);
			if (mvFctDef.mcFct.fctStr.Length == 0)
				rc_Str = rc_Str + "\t- Keine Funktion eingegeben!\r\n";
			MVExpression.isValidName(mvFctDef.variable, ref rc_Str);
			if (mvFctDef.xmin > mvFctDef.xmax)
				rc_Str = rc_Str + "\t- Minimum größer als Maximum!\r\n";
			if ((mvFctDef.steps < MVSTEPS_MIN) || (mvFctDef.steps > MVSTEPS_MAX))
				rc_Str = rc_Str + "\t- Schritte nicht im gültigen Bereich [" + MVSTEPS_MIN + ", " + MVSTEPS_MAX + "]!\r\n";
			if (rc_Str.Length > 0)
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
			return rc_Str.Length == 0;
		}
		//-----------------------------------------------------------------
		// Eventhandler

		private void textBoxVariable_TextChanged(object sender, EventArgs e) {
			// Mirrors the variable in the label, for example "t" shows as "f(t) =".
			labelFct.Text = "f(" + textBoxVariable.Text + ") =";
		}

		private void comboBoxFctName_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				string myFName = comboBoxName.SelectedItem?.ToString() ?? string.Empty;

				// Only function entries are searched, so the cast to MVFctDefinition applies to
				// entries for which isFunction is true.
				MVFctDefinition mvFctDef = (MVFctDefinition)localPlotList.Find(x => x.isFunction() && string.Compare(x.name, myFName) == 0);
				if (mvFctDef != null) {
					fillData(mvFctDef);
				}
				else {
					MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
				}
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc);
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e) {
			try {
				if (comboBoxName.SelectedItem == null)
					return;
				string myComboName = comboBoxName.SelectedItem.ToString();
				// Removes the first entry that MVSinglePlot's Equals treats as equal to a new plot
				// built from the selected name.
				localPlotList.Remove(new MVSinglePlot(myComboName));
				updateComboBoxName();
				dialogDataChanged = true;
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc);
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e) {
			MVFctDefinition mvFctDef;
			MVSinglePlot mvSinglePlot = null;

			try {
				string myErrors;
				mvFctDef = getDataItem(out myErrors);

				// Parse errors stop the handler before validation, so the user never sees two
				// messages for one click.
				if (myErrors.Length > 0) {
					MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + myErrors, "Fehler");
					return;
				}
				if (validationCheck(mvFctDef, out myErrors)) {
					mvSinglePlot = localPlotList.Find(x => string.Compare(x.name, mvFctDef.name) == 0);
					// An existing function keeps its pen and legend: they are copied into the new
					// definition, which is then copied over the existing entry in place.
					if ((mvSinglePlot != null) && mvSinglePlot.isFunction()) {
						mvSinglePlot.mvPen.copyTo(mvFctDef.mvPen);
						mvSinglePlot.mvLegend.copyTo(mvFctDef.mvLegend);
						mvFctDef.copyTo((MVFctDefinition)mvSinglePlot);
					}
					else {
						// A non-function entry with the same name is swapped for the new function,
						// so the count does not grow and the 300 limit is checked only for new
						// names.
						if (mvSinglePlot != null)
							localPlotList.Remove(mvSinglePlot);
						else {
							if (localPlotList.Count >= MVModel.Const_MaxNrOfPlots) {
								MessageBox.Show("Die maximale Anzahl [" + MVModel.Const_MaxNrOfPlots +
									"] von Plots ist bereits erreicht! Die Funktion kann nicht in die Liste aufgenommen werden!",
									"Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
								return;
							}
						}
						localPlotList.Add(mvFctDef);
					}
					updateComboBoxName();
					dialogDataChanged = true;
				}
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
			}
		}

		private void buttonCalculator_Click(object sender, EventArgs e) {
			try {
				List<MVSinglePlot> mvFctList = new List<MVSinglePlot>();
				MVFctDefinition mvFctDef = getOnlyNecessaryDataForCalculator();
				mvFctList.Add(mvFctDef);

				// The calculator gets a one-entry list built from the current fields plus the
				// model's scalar list, and runs modally.
				using (MVFormCalculator calc = new MVFormCalculator(this, pOrgModel, mvFctList, pOrgModel.mcScalarList))
					calc.ShowDialog();
				mvFctList.Clear();
				mvFctList = null;
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben!");
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			try {
				localPlotList.Clear();
				Close();
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc);
			}
		}

		private void buttonOk_Click(object sender, EventArgs e) {
			try {
				// Moves the copied entries, not further copies, into the caller's list, then
				// empties the working list.
				pOrgPlotList.Clear();
				foreach (MVSinglePlot item in localPlotList)
					pOrgPlotList.Add(item);
				localPlotList.Clear();
				if (dialogDataChanged)
					DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception exc) {
				showStdExceptionMessage(exc);
			}
		}

		private void MVFunctionForm_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview lets the form see F1 and Escape before the focused control does; Escape
			// runs the same path as the cancel button.
			if (e.KeyCode == Keys.F1)
				Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Funktionen");
			else
				if (e.KeyCode == Keys.Escape)
					buttonCancel_Click(sender, null);
			}

		//-----------------------------------------------------------------
		// Dispose

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Minimum and maximum size are equal, so the dialog cannot be resized, and KeyPreview
		/// routes key presses to MVFunctionForm_KeyDown.
		/// </summary>
		private void InitializeComponent() {
			labelName = new Label();
			comboBoxName = new ComboBox();
			labelFct = new Label();
			textBoxFct = new TextBox();
			buttonAdd = new Button();
			buttonDelete = new Button();
			labelVariable = new Label();
			textBoxVariable = new TextBox();
			labelMin = new Label();
			textBoxMin = new TextBox();
			labelMax = new Label();
			textBoxMax = new TextBox();
			labelSteps = new Label();
			textBoxSteps = new TextBox();
			buttonCancel = new Button();
			buttonOk = new Button();
			checkBoxVisible = new CheckBox();
			buttonCalculator = new Button();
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
			// comboBoxFctName
			//
			comboBoxName.FormattingEnabled = true;
			comboBoxName.Location = new Point(97, 29);
			comboBoxName.MaxLength = 48;
			comboBoxName.Name = "comboBoxFctName";
			comboBoxName.Size = new Size(197, 21);
			comboBoxName.TabIndex = 1;
			comboBoxName.SelectedIndexChanged += comboBoxFctName_SelectedIndexChanged;
			//
			// labelFct
			//
			labelFct.AutoSize = true;
			labelFct.Location = new Point(36, 111);
			labelFct.Name = "labelFct";
			labelFct.Size = new Size(31, 13);
			labelFct.TabIndex = 2;
			labelFct.Text = "f(  ) =";
			//
			// textBoxFct
			//
			textBoxFct.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			textBoxFct.Location = new Point(97, 108);
			textBoxFct.MaxLength = 2048;
			textBoxFct.Multiline = true;
			textBoxFct.Name = "textBoxFct";
			textBoxFct.ScrollBars = ScrollBars.Vertical;
			textBoxFct.Size = new Size(278, 84);
			textBoxFct.TabIndex = 3;
			//
			// buttonAdd
			//
			buttonAdd.Location = new Point(300, 29);
			buttonAdd.Name = "buttonAdd";
			buttonAdd.Size = new Size(75, 23);
			buttonAdd.TabIndex = 10;
			buttonAdd.Text = "setzen";
			buttonAdd.UseVisualStyleBackColor = true;
			buttonAdd.Click += buttonAdd_Click;
			//
			// buttonDelete
			//
			buttonDelete.Location = new Point(300, 58);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new Size(75, 23);
			buttonDelete.TabIndex = 11;
			buttonDelete.Text = "löschen";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += buttonDelete_Click;
			//
			// labelVariable
			//
			labelVariable.AutoSize = true;
			labelVariable.Location = new Point(36, 224);
			labelVariable.Name = "labelVariable";
			labelVariable.Size = new Size(48, 13);
			labelVariable.TabIndex = 6;
			labelVariable.Text = "Variable:";
			//
			// textBoxVariable
			//
			textBoxVariable.Location = new Point(97, 221);
			textBoxVariable.MaxLength = 16;
			textBoxVariable.Name = "textBoxVariable";
			textBoxVariable.Size = new Size(68, 20);
			textBoxVariable.TabIndex = 4;
			textBoxVariable.TextChanged += textBoxVariable_TextChanged;
			//
			// labelMin
			//
			labelMin.AutoSize = true;
			labelMin.Location = new Point(36, 264);
			labelMin.Name = "labelMin";
			labelMin.Size = new Size(26, 13);
			labelMin.TabIndex = 8;
			labelMin.Text = "min:";
			//
			// textBoxMin
			//
			textBoxMin.Location = new Point(97, 261);
			textBoxMin.MaxLength = 16;
			textBoxMin.Name = "textBoxMin";
			textBoxMin.Size = new Size(68, 20);
			textBoxMin.TabIndex = 5;
			//
			// labelMax
			//
			labelMax.AutoSize = true;
			labelMax.Location = new Point(36, 306);
			labelMax.Name = "labelMax";
			labelMax.Size = new Size(29, 13);
			labelMax.TabIndex = 10;
			labelMax.Text = "max:";
			//
			// textBoxMax
			//
			textBoxMax.Location = new Point(97, 301);
			textBoxMax.MaxLength = 16;
			textBoxMax.Name = "textBoxMax";
			textBoxMax.Size = new Size(68, 20);
			textBoxMax.TabIndex = 6;
			//
			// labelSteps
			//
			labelSteps.AutoSize = true;
			labelSteps.Location = new Point(221, 264);
			labelSteps.Name = "labelSteps";
			labelSteps.Size = new Size(46, 13);
			labelSteps.TabIndex = 12;
			labelSteps.Text = "Schritte:";
			//
			// textBoxSteps
			//
			textBoxSteps.Location = new Point(282, 261);
			textBoxSteps.MaxLength = 16;
			textBoxSteps.Name = "textBoxSteps";
			textBoxSteps.Size = new Size(75, 20);
			textBoxSteps.TabIndex = 8;
			//
			// buttonCancel
			//
			buttonCancel.Location = new Point(65, 350);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(110, 23);
			buttonCancel.TabIndex = 12;
			buttonCancel.Text = "abbrechen";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			//
			// buttonOk
			//
			buttonOk.Location = new Point(265, 350);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(110, 23);
			buttonOk.TabIndex = 13;
			buttonOk.Text = "ok";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += buttonOk_Click;
			//
			// checkBoxVisible
			//
			checkBoxVisible.AutoSize = true;
			checkBoxVisible.Checked = true;
			checkBoxVisible.CheckState = CheckState.Checked;
			checkBoxVisible.Location = new Point(282, 305);
			checkBoxVisible.Name = "checkBoxVisible";
			checkBoxVisible.Size = new Size(56, 17);
			checkBoxVisible.TabIndex = 9;
			checkBoxVisible.Text = "Visible";
			checkBoxVisible.UseVisualStyleBackColor = true;
			//
			// buttonCalculator
			//
			buttonCalculator.Location = new Point(282, 218);
			buttonCalculator.Name = "buttonCalculator";
			buttonCalculator.Size = new Size(75, 23);
			buttonCalculator.TabIndex = 7;
			buttonCalculator.Text = "Rechner...";
			buttonCalculator.UseVisualStyleBackColor = true;
			buttonCalculator.Click += buttonCalculator_Click;
			//
			// MVFunctionForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(437, 418);
			Controls.Add(buttonCalculator);
			Controls.Add(checkBoxVisible);
			Controls.Add(buttonOk);
			Controls.Add(buttonCancel);
			Controls.Add(textBoxSteps);
			Controls.Add(labelSteps);
			Controls.Add(textBoxMax);
			Controls.Add(labelMax);
			Controls.Add(textBoxMin);
			Controls.Add(labelMin);
			Controls.Add(textBoxVariable);
			Controls.Add(labelVariable);
			Controls.Add(buttonDelete);
			Controls.Add(buttonAdd);
			Controls.Add(textBoxFct);
			Controls.Add(labelFct);
			Controls.Add(comboBoxName);
			Controls.Add(labelName);
			Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			KeyPreview = true;
			MaximumSize = new Size(453, 457);
			MinimumSize = new Size(453, 457);
			Name = "MVFunctionForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Funktionen";
			KeyDown += MVFunctionForm_KeyDown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
