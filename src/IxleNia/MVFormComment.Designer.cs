namespace IxleNia
{
  partial class MVFormComment
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.checkBoxShowWhenOpen = new System.Windows.Forms.CheckBox();
      this.buttonReset = new System.Windows.Forms.Button();
      this.textBoxComment = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(422, 366);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(100, 23);
      this.buttonOk.TabIndex = 6;
      this.buttonOk.Text = "ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(316, 366);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 23);
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // checkBoxShowWhenOpen
      // 
      this.checkBoxShowWhenOpen.AutoSize = true;
      this.checkBoxShowWhenOpen.Location = new System.Drawing.Point(347, 333);
      this.checkBoxShowWhenOpen.Name = "checkBoxShowWhenOpen";
      this.checkBoxShowWhenOpen.Size = new System.Drawing.Size(175, 17);
      this.checkBoxShowWhenOpen.TabIndex = 3;
      this.checkBoxShowWhenOpen.Text = "anzeigen beim Öffnen der Datei";
      this.checkBoxShowWhenOpen.UseVisualStyleBackColor = true;
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(27, 366);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(107, 23);
      this.buttonReset.TabIndex = 4;
      this.buttonReset.Text = "zurücksetzen";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // textBoxComment
      // 
      this.textBoxComment.AcceptsReturn = true;
      this.textBoxComment.AcceptsTab = true;
      this.textBoxComment.BackColor = System.Drawing.SystemColors.Control;
      this.textBoxComment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.textBoxComment.Location = new System.Drawing.Point(12, 12);
      this.textBoxComment.Multiline = true;
      this.textBoxComment.Name = "textBoxComment";
      this.textBoxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxComment.Size = new System.Drawing.Size(510, 302);
      this.textBoxComment.TabIndex = 1;
      // 
      // MVFormComment
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(534, 401);
      this.Controls.Add(this.textBoxComment);
      this.Controls.Add(this.buttonReset);
      this.Controls.Add(this.checkBoxShowWhenOpen);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.KeyPreview = true;
      this.MaximumSize = new System.Drawing.Size(550, 440);
      this.MinimumSize = new System.Drawing.Size(550, 440);
      this.Name = "MVFormComment";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Kommentare und Notizen";
      this.Load += new System.EventHandler(this.MVFormComment_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVFormComment_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.CheckBox checkBoxShowWhenOpen;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.TextBox textBoxComment;
  }
}
