using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleNia
{
  public partial class MVFormComment : Form
  {
    // Fields
    private MVComment pOrgComment;
    private const int Const_maxGreekTextLength = 16;

    // Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="MVFormComment"/> class.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="pOC">The p oc.</param>
    public MVFormComment(object sender, MVComment pOC)
    {
      InitializeComponent();
      Icon = new Icon(this.GetType(), "IxleNia_Icon17.ico");
      this.pOrgComment = pOC;
    }

    // Event Handling
    /// <summary>
    /// Handles the Load event of the MVFormComment control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void MVFormComment_Load(object sender, EventArgs e)
    {
      try
      {
        this.checkBoxShowWhenOpen.Checked = this.pOrgComment.openCommentDialogAtLoad;
        this.textBoxComment.Text = this.pOrgComment.commentsText;
        // Collapses the selection to the start so that the loaded text is not shown fully selected
        // and a first keystroke cannot replace it.
        this.textBoxComment.Select(0, 0);
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\r\n\r\nMessage: [ " + ex.Message + " ]\r\n", "Exception!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonReset control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonReset_Click(object sender, EventArgs e)
    {
      try
      {
        // Clears only the box. The stored comment changes only if OK is pressed afterwards.
        this.textBoxComment.Clear();
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\r\n\r\nMessage: [ " + ex.Message + " ]\r\n", "Exception!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonCancel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      try
      {
        Close();
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\r\n\r\nMessage: [ " + ex.Message + " ]\r\n", "Exception!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the Click event of the buttonOk control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      try
      {
        bool flag = false;

        // Each field is copied back only when it differs, and the flag records whether anything
        // changed.
        if (this.pOrgComment.openCommentDialogAtLoad != this.checkBoxShowWhenOpen.Checked)
        {
          flag = true;
          this.pOrgComment.openCommentDialogAtLoad = this.checkBoxShowWhenOpen.Checked;
        }
        // This is an ordinal, case-sensitive comparison, so a change in case alone counts as an
        // edit.
        if (String.Compare(this.pOrgComment.commentsText, this.textBoxComment.Text) != 0)
        {
          flag = true;
          this.pOrgComment.commentsText = this.textBoxComment.Text;
        }
        // OK is reported only when something changed. Otherwise the dialog closes with its default
        // result, just as cancel does.
        if (flag)
        {
          DialogResult = DialogResult.OK;
        }
        Close();
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\r\n\r\nMessage: [ " + ex.Message + " ]\r\n", "Exception!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Handles the KeyDown event of the MVFormComment control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
    private void MVFormComment_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Kommentare und Notizen");
      }
      else if (e.KeyCode == Keys.Escape)
      {
        // Escape takes the same path as the cancel button, and KeyPreview lets the form see the
        // key before the focused text box does.
        this.buttonCancel_Click(sender, null);
      }
    }
  }
}
