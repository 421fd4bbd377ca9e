/*
 * Shows a dialog that adds or edits one named constant, real or complex, in a list the caller
 * passes in and that is changed in place. The constructor looks up a given name in the list and
 * loads that entry's values into the fields; if nothing matches, the real type is preselected. On
 * OK the fields are parsed into a new definition and the name is checked. The result is then
 * either copied onto an entry whose name matches ignoring case or appended to the list.
 * DialogResult becomes OK only after that update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using IxleNia;

namespace IxleNia_Version1
{
	public class MVAddConstForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private MVModel pOrgModel;
		private List<MVConstDefinition> pOrgConstList;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelRealValue;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxRealValue;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label labelImPart;
		private System.Windows.Forms.TextBox textBoxImValue;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonComplex;
		private System.Windows.Forms.RadioButton radioButtonReal;

		/// <summary>
		/// selectedName must not be null, since its Length is read; an empty string skips the
		/// lookup and opens a blank form for a new constant.
		/// </summary>
		public MVAddConstForm(object sender, MVModel pOM, List<MVConstDefinition> pOCL, string selectedName)
		{
			bool bAssigned = false;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Icon = new Icon(GetType(), "IxleNia_Icon17.ico");

			pOrgModel = pOM;
			pOrgConstList = pOCL;

			if (selectedName.Length > 0)
			{
				foreach(MVConstDefinition ixConstDef in pOrgConstList)
				{
					// This lookup is case-sensitive, while buttonOk_Click matches names ignoring
					// case. So "Pi" in the list is not preloaded for "pi", but saving "pi" still
					// updates the "Pi" entry.
					if (string.Compare(ixConstDef.name, selectedName, false) == 0)
					{
						bAssigned = true;
						fillData(ixConstDef);
						break;
					}
				}
			}
			if (bAssigned == false)
			{
				// Checking the button fires radioButtonReal_CheckedChanged, which sets the labels
				// and disables the imaginary field.
				radioButtonReal.Checked = true;
			}	// if (bAssigned == false)
		}

		/// <summary>
		/// A property code other than REAL or COMPLEX fills only the name and leaves both radio
		/// buttons as they were.
		/// </summary>
		private void fillData(MVConstDefinition MVConstDef)
		{
			textBoxName.Text = MVConstDef.name;

			if (MVConstDef.property == (int)MVConstDefinition.mvConstProperty.REAL)
			{
				radioButtonReal.Checked = true;

				textBoxRealValue.Text = MVExpression.getValueString(MVConstDef.d_value);
				textBoxImValue.Text = string.Empty;

				return;
			}
			if (MVConstDef.property == (int)MVConstDefinition.mvConstProperty.COMPLEX)
			{
				radioButtonComplex.Checked = true;

				textBoxRealValue.Text = MVExpression.getValueString(MVConstDef.z_value.Real);
				textBoxImValue.Text = MVExpression.getValueString(MVConstDef.z_value.Imaginary);
			}

		}	// private void fillData()

		/// <summary>
		/// Always returns a definition, even when parsing fails. The caller must treat a non-empty
		/// rc_Str as failure and discard the result. For example, complex mode with an unreadable
		/// Im field gives the header text plus one "Im{}" line.
		/// </summary>
		private MVConstDefinition getDataItem(out string rc_Str)
		{
			double dReal, dImag;
			MVConstDefinition mvConstDef = new MVConstDefinition();
			string strMessage = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

			rc_Str = string.Empty;

			// The name is normalized here, so validation and the list lookup both see the prepared
			// form rather than the raw text.
			mvConstDef.name = MVExpression.getPreparedNameString(textBoxName.Text);

			if (radioButtonReal.Checked)
			{
				if (MVExpression.getDoubleFromString(textBoxRealValue.Text, out mvConstDef.d_value) == false)
				{
					rc_Str += "\t- Wert nicht lesbar\r\n";
				}

				// The unused part is zeroed so that a stored definition carries only the value its
				// property code selects.
				mvConstDef.z_value = System.Numerics.Complex.Zero;

				// REAL marks a constant that uses d_value and COMPLEX one that uses z_value; fillData
				// relies on the same codes.
				mvConstDef.property = (int)MVConstDefinition.mvConstProperty.REAL;
			}
			else if (radioButtonComplex.Checked)
			{
				mvConstDef.d_value = 0.0;

				if (MVExpression.getDoubleFromString(textBoxRealValue.Text, out dReal) == false)
				{
					rc_Str += "\t- Re{}\r\n";
				}

				if (MVExpression.getDoubleFromString(textBoxImValue.Text, out dImag) == false)
				{
					rc_Str += "\t- Im{}\r\n";
				}

				mvConstDef.z_value = new System.Numerics.Complex(dReal, dImag);

				mvConstDef.property = (int)MVConstDefinition.mvConstProperty.COMPLEX;
			}

			// The header is added only when at least one field failed, so an empty rc_Str means
			// success.
			if (rc_Str.Length > 0)
			{
				rc_Str = strMessage + rc_Str;
			}
			// Unkorrektes Einlesen der Daten wird von aussen bearbeitet inkl. der Rückmeldung !

			return mvConstDef;
		}	// private MVConstDefinition getDataItem(out string rc_Str)

		/// <summary>
		/// Shows its own message boxes and returns false when the name is rejected or the user
		/// declines. isValidName appends its reasons to rc_Str by reference.
		/// </summary>
		private bool validationCheck(MVConstDefinition mvConstDef, out string rc_Str)
		{
			rc_Str = string.Empty;

			// Step 1: Namen vorhanden?
			// ------------------------
			MVExpression.isValidName(mvConstDef.name, ref rc_Str);
			if (rc_Str.Length > 0)
			{
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");
				return false;
			}

			// Step 2: Namensvergabe in Funktionen oder im Weg verwendet?
			// ----------------------------------------------------------
			if (pOrgModel.checkConstantInFcts(mvConstDef.name, out rc_Str) == false)
			{
				DialogResult rc = MessageBox.Show(rc_Str + "\r\nSoll die Konstante dennoch so unter dem Namen [" + mvConstDef.name + "] übernommen werden?" + " Die betroffenen Funktionen oder auch konformen Abbildungen würden dann nicht gezeichnet!\r\n", "Hinweis!", MessageBoxButtons.YesNoCancel);
				// Yes clears the warning so the final check passes; No and Cancel both reject the
				// entry and leave the dialog open.
				if (rc == DialogResult.Yes)
				{
					rc_Str = string.Empty;
				}
				else
				{
					return false;
				}
			}

			return (rc_Str.Length == 0);
		}	// private bool validationCheck(MVConstDefinition mvConstDef, out string rc_Str)

		private void radioButtonReal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both buttons raise CheckedChanged on every switch, so each handler acts only on the
			// button that became checked.
			if (radioButtonReal.Checked == true)
			{
				labelRealValue.Text = "Wert:";
				textBoxRealValue.Enabled = true;
				labelImPart.Enabled = false;
				labelImPart.Text = "Im{} :";
				// textBoxRealValue_KeyDown reads this Enabled state to decide whether Enter
				// submits or moves on.
				textBoxImValue.Enabled = false;
			}
		}

		private void radioButtonComplex_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonComplex.Checked == true)
			{
				labelRealValue.Text = "Re{} :";
				textBoxRealValue.Enabled = true;
				labelImPart.Enabled = true;
				labelImPart.Text = "Im{} :";
				textBoxImValue.Enabled = true;
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			MVConstDefinition mvConst, mvConstDef = null;

			// Any exception from parsing, validation or the list update is caught here and shown
			// as a generic message; the dialog stays open.
			try
			{
				string strMsg;

				mvConst = getDataItem(out strMsg);
				if (strMsg.Length > 0)
				{
					MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\n" + strMsg, "Error");
					return;
				}

				if (validationCheck(mvConst, out strMsg) == true)
				{
					// 2016-12-28 ->
					mvConstDef = pOrgConstList.Find(delegate(MVConstDefinition x)
					{	// Bitte bei Bedarf lokale Klassen-Variablen (predicate parameter)
						// mit Paramater übereinstimmen lassen
						return string.Compare(x.name.ToLower(),
							mvConst.name.ToLower(), false) == 0;
					});

					// When a match exists, the existing object receives the values, so other
					// references to it see the change and no duplicate name is added.
					if (mvConstDef != null)
					{
						mvConst.copyTo(mvConstDef);
					}
					else
					{
						pOrgConstList.Add(mvConst);
					}
					// <- 2016-12-28

					DialogResult = DialogResult.OK;
					Close();
				}	// if (validationCheck(mvConst, out strMsg) == true)
			}	// try
			catch
			{
				MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!", "Fehler",
					  MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}	// catch
		}	// private void buttonOk_Click(object sender, System.EventArgs e)

		private void MVAddConstForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees F1 and Escape before the focused control does.
			if (e.KeyCode == Keys.F1)
			{
				Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Konstanten");
				return;
			}
			if (e.KeyCode == Keys.Escape)
			{
				buttonCancel_Click(sender, null);
			}
		}

		private void textBoxName_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) && (0 == (int)e.Modifiers))
			{
				// Only a plain Enter counts. Suppressing the key keeps it from reaching the text
				// box while focus moves to the next field.
				e.SuppressKeyPress = true;
				this.textBoxRealValue.Focus();
			}
		}

		private void textBoxRealValue_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) && (0 == (int)e.Modifiers))
			{
				// In real mode the imaginary field is disabled, so Enter in the value field
				// submits directly.
				if (this.textBoxImValue.Enabled == false)
				{
					this.buttonOk_Click(sender, null);
				}
				else
				{
					e.SuppressKeyPress = true;
					this.textBoxImValue.Focus();
				}
			}
		}

		private void textBoxImValue_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) && (0 == (int)e.Modifiers))
			{
				this.buttonOk_Click(sender, null);
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and only the base
				// disposal runs.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.labelName = new System.Windows.Forms.Label();
this.labelRealValue = new System.Windows.Forms.Label();
this.textBoxName = new System.Windows.Forms.TextBox();
this.textBoxRealValue = new System.Windows.Forms.TextBox();
this.buttonCancel = new System.Windows.Forms.Button();
this.buttonOk = new System.Windows.Forms.Button();
this.labelImPart = new System.Windows.Forms.Label();
this.textBoxImValue = new System.Windows.Forms.TextBox();
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.radioButtonComplex = new System.Windows.Forms.RadioButton();
this.radioButtonReal = new System.Windows.Forms.RadioButton();
this.groupBox1.SuspendLayout();
this.SuspendLayout();
this.labelName.AutoSize = true;
this.labelName.Location = new System.Drawing.Point(43, 40);
this.labelName.Name = "labelName";
this.labelName.Size = new System.Drawing.Size(38, 13);
this.labelName.TabIndex = 0;
this.labelName.Text = "Name:";
this.labelRealValue.AutoSize = true;
this.labelRealValue.Location = new System.Drawing.Point(43, 74);
this.labelRealValue.Name = "labelRealValue";
this.labelRealValue.Size = new System.Drawing.Size(33, 13);
this.labelRealValue.TabIndex = 1;
this.labelRealValue.Text = "Wert:";
this.textBoxName.Location = new System.Drawing.Point(100, 37);
this.textBoxName.MaxLength = 16;
this.textBoxName.Name = "textBoxName";
this.textBoxName.Size = new System.Drawing.Size(100, 20);
this.textBoxName.TabIndex = 1;
this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
this.textBoxRealValue.Location = new System.Drawing.Point(100, 71);
this.textBoxRealValue.MaxLength = 16;
this.textBoxRealValue.Name = "textBoxRealValue";
this.textBoxRealValue.Size = new System.Drawing.Size(100, 20);
this.textBoxRealValue.TabIndex = 3;
this.textBoxRealValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRealValue_KeyDown);
this.buttonCancel.Location = new System.Drawing.Point(73, 159);
this.buttonCancel.Name = "buttonCancel";
this.buttonCancel.Size = new System.Drawing.Size(109, 23);
this.buttonCancel.TabIndex = 5;
this.buttonCancel.Text = "abbrechen";
this.buttonCancel.UseVisualStyleBackColor = true;
this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
this.buttonOk.Location = new System.Drawing.Point(220, 159);
this.buttonOk.Name = "buttonOk";
this.buttonOk.Size = new System.Drawing.Size(109, 23);
this.buttonOk.TabIndex = 6;
this.buttonOk.Text = "ok";
this.buttonOk.UseVisualStyleBackColor = true;
this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
this.labelImPart.AutoSize = true;
this.labelImPart.Location = new System.Drawing.Point(43, 108);
this.labelImPart.Name = "labelImPart";
this.labelImPart.Size = new System.Drawing.Size(32, 13);
this.labelImPart.TabIndex = 7;
this.labelImPart.Text = "Im{} :";
this.textBoxImValue.Location = new System.Drawing.Point(100, 105);
this.textBoxImValue.MaxLength = 16;
this.textBoxImValue.Name = "textBoxImValue";
this.textBoxImValue.Size = new System.Drawing.Size(100, 20);
this.textBoxImValue.TabIndex = 4;
this.textBoxImValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxImValue_KeyDown);
this.groupBox1.Controls.Add(this.radioButtonComplex);
this.groupBox1.Controls.Add(this.radioButtonReal);
this.groupBox1.Location = new System.Drawing.Point(240, 40);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(109, 85);
this.groupBox1.TabIndex = 9;
this.groupBox1.TabStop = false;
this.groupBox1.Text = "Typ:";
this.radioButtonComplex.AutoSize = true;
this.radioButtonComplex.Location = new System.Drawing.Point(25, 51);
this.radioButtonComplex.Name = "radioButtonComplex";
this.radioButtonComplex.Size = new System.Drawing.Size(64, 17);
this.radioButtonComplex.TabIndex = 2;
this.radioButtonComplex.TabStop = true;
this.radioButtonComplex.Text = "komplex";
this.radioButtonComplex.UseVisualStyleBackColor = true;
this.radioButtonComplex.CheckedChanged += new System.EventHandler(this.radioButtonComplex_CheckedChanged);
this.radioButtonReal.AutoSize = true;
this.radioButtonReal.Location = new System.Drawing.Point(25, 23);
this.radioButtonReal.Name = "radioButtonReal";
this.radioButtonReal.Size = new System.Drawing.Size(44, 17);
this.radioButtonReal.TabIndex = 2;
this.radioButtonReal.TabStop = true;
this.radioButtonReal.Text = "reell";
this.radioButtonReal.UseVisualStyleBackColor = true;
this.radioButtonReal.CheckedChanged += new System.EventHandler(this.radioButtonReal_CheckedChanged);
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(395, 216);
this.Controls.Add(this.groupBox1);
this.Controls.Add(this.textBoxImValue);
this.Controls.Add(this.labelImPart);
this.Controls.Add(this.buttonOk);
this.Controls.Add(this.buttonCancel);
this.Controls.Add(this.textBoxRealValue);
this.Controls.Add(this.textBoxName);
this.Controls.Add(this.labelRealValue);
this.Controls.Add(this.labelName);
this.KeyPreview = true;
this.MaximumSize = new System.Drawing.Size(411, 255);
this.MinimumSize = new System.Drawing.Size(411, 255);
this.Name = "MVAddConstForm";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Definition von Konstanten";
this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVAddConstForm_KeyDown);
this.groupBox1.ResumeLayout(false);
this.groupBox1.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();
		}
		#endregion
	}	// public class MVAddConstForm : System.Windows.Forms.Form
}	// namespace IxleNia
