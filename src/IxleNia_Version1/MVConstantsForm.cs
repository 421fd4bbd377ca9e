using System;
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;

using IxleNia;

namespace IxleNia_Version1
{
  public partial class MVConstantsForm : Form
  {
    // Fields
    private MVModel pOrgModel;
    /// <summary>
    /// Shared with the caller; it is rewritten only when OK is clicked, so leaving the dialog any
    /// other way leaves it untouched.
    /// </summary>
    private List<MVConstDefinition> pOrgConstList;
    /// <summary>
    /// Holds the copies the user edits. Add and Delete work on this list so that a cancel throws
    /// the edits away.
    /// </summary>
    private List<MVConstDefinition> localConstList;
    private bool dialogDataChanged;

    // Constructors
    public MVConstantsForm(object sender, MVModel pOM, List<MVConstDefinition> pOCL)
    {
      InitializeComponent();
      Icon = new System.Drawing.Icon(this.GetType(), "IxleNia_Icon17.ico");

      this.pOrgModel = pOM;
      this.pOrgConstList = pOCL;
      this.localConstList = new List<MVConstDefinition>();
      this.dialogDataChanged = false;

      // A null list yields an empty working list, but OK then calls Clear on the null original and
      // ends in the catch block.
      if (this.pOrgConstList != null)
        foreach (MVConstDefinition pOCD in this.pOrgConstList)
          this.localConstList.Add(pOCD.getCopy());

      this.listBoxSysConstants.Items.Clear();
      this.listBoxSysValues.Items.Clear();

      this.listBoxSysConstants.Items.Add("pi");
      this.listBoxSysValues.Items.Add(MVExpression.getValueString(Math.PI));
      this.listBoxSysConstants.Items.Add("e");
      this.listBoxSysValues.Items.Add(MVExpression.getValueString(Math.E));
      this.listBoxSysConstants.Items.Add("i");
      this.listBoxSysValues.Items.Add("i * i = -1");
      this.listBoxSysConstants.Items.Add("j");
      this.listBoxSysValues.Items.Add("j * j = -1");

      this.update_Form();
    }

    /// <summary>
    /// Handles the Load event of the MVConstantsForm control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void MVConstantsForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Updates the form.
    /// </summary>
    private void update_Form()
    {
      int index = this.listBoxConstants.SelectedIndex;

      this.listBoxConstants.Items.Clear();
      this.listBoxValues.Items.Clear();
      foreach (MVConstDefinition pOCD in this.localConstList)
      {
        this.listBoxConstants.Items.Add(pOCD.name);
        // Any property other than REAL or COMPLEX is shown as undefined.
        if (pOCD.property == (int)MVConstDefinition.mvConstProperty.REAL)
        {
          this.listBoxValues.Items.Add(MVExpression.getValueString(pOCD.d_value));
        }
        else if (pOCD.property == (int)MVConstDefinition.mvConstProperty.COMPLEX)
        {
          this.listBoxValues.Items.Add(MVExpression.getValueString(pOCD.z_value));
        }
        else
          this.listBoxValues.Items.Add("undefined!");
      }
      // Restores the old selection, clamped to the new item count. With one item left and index 3
      // it becomes 0; an empty list or no earlier selection gives -1, which clears the selection.
      this.listBoxConstants.SelectedIndex = Math.Min(index, this.listBoxConstants.Items.Count - 1);
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the listBoxConstants control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnSelectionChanged(object sender, EventArgs e)
    {
      // The name and value lists are kept in step by index. Each handler sets the other list, and
      // the echo back sets an index that is already selected.
      this.listBoxValues.SelectedIndex = this.listBoxConstants.SelectedIndex;
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the listBoxValues control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnValueSelectionChanged(object sender, EventArgs e)
    {
      this.listBoxConstants.SelectedIndex = this.listBoxValues.SelectedIndex;
    }

    /// <summary>
    /// Handles the DoubleClick event of the listBoxConstantsAndValues control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void listBoxConstantsAndValues_DoubleClick(object sender, EventArgs e)
    {
      this.buttonAdd_Click(sender, null);
    }

    /// <summary>
    /// Handles the Click event of the buttonCheck control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonCheck_Click(object sender, EventArgs e)
    {
      try
      {
        string text;
        MVModel local = new MVModel();
        // The checking model shares the working constants with the real model's functions and
        // maps, so name clashes across all three lists are reported before anything is saved.
        local.mvConstList = this.localConstList;
        local.mvFctList = this.pOrgModel.mvFctList;
        local.mvMapList = this.pOrgModel.mvMapList;

        if (!local.checkListsForNonCaseSensitiveDuplicates(out text))
          MessageBox.Show(text, "Hinweis!");
        else
          MessageBox.Show("Es wurden keine Probleme in den Definitionen festgestellt!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception f)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + f.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonDelete control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.listBoxConstants.SelectedItem != null)
        {
          // Removal matches a new definition that holds only the name, so it relies on how
          // MVConstDefinition defines equality. At most the first match is removed.
          MVConstDefinition pOCD = new MVConstDefinition();
          pOCD.name = this.listBoxConstants.SelectedItem.ToString();
          this.localConstList.Remove(pOCD);
          this.dialogDataChanged = true;
          this.update_Form();
        }
      }
      catch (Exception f)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + f.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonAdd control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
      try
      {
        // The selected name is passed through so the add dialog can start from the chosen
        // constant. With nothing selected it gets an empty string.
        string selectedName = (this.listBoxConstants.SelectedItem?.ToString() ?? string.Empty);
        MVAddConstForm addConstForm = new MVAddConstForm(this, this.pOrgModel, this.localConstList, selectedName);
        if (addConstForm.ShowDialog() == DialogResult.OK)
        {
          this.dialogDataChanged = true;
        }
        // The lists are rebuilt even after a cancel, because the add dialog receives the working
        // list itself and not a copy.
        this.update_Form();
      }
      catch (Exception f)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + f.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonCancel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Handles the Click event of the buttonOk control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      try
      {
        // The caller's list is refilled in place so that any reference it holds sees the new
        // contents. The working copies are moved over and are not copied again.
        this.pOrgConstList.Clear();
        foreach (MVConstDefinition pOCD in this.localConstList)
          this.pOrgConstList.Add(pOCD);
        this.localConstList.Clear();

        // OK is reported only after an add or delete. With no changes the dialog closes with its
        // default result, so the caller can treat that as nothing to apply.
        if (this.dialogDataChanged)
        {
          DialogResult = DialogResult.OK;
        }
        Close();
      }
      catch (Exception f)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + f.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the KeyDown event of the MVConstantsForm control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
    private void MVConstantsForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Konstanten");
      }
      else if (e.KeyCode == Keys.Delete)
      {
        this.buttonDelete_Click(sender, null);
      }
      else if (e.KeyCode == Keys.Escape)
      {
        this.buttonCancel_Click(sender, null);
      }
    }

    /// <summary>
    /// Handles the FormClosing event of the MVConstantsForm control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
    private void MVConstantsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }
  }
}
