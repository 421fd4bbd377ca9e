namespace IxleNia_Version1
{
  partial class MVConstantsForm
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
      this.listBoxConstants = new System.Windows.Forms.ListBox();
      this.listBoxValues = new System.Windows.Forms.ListBox();
      this.labelConstants = new System.Windows.Forms.Label();
      this.labelValues = new System.Windows.Forms.Label();
      this.buttonAdd = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.labelEqualSign = new System.Windows.Forms.Label();
      this.listBoxSysConstants = new System.Windows.Forms.ListBox();
      this.listBoxSysValues = new System.Windows.Forms.ListBox();
      this.buttonCheck = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listBoxConstants
      // 
      this.listBoxConstants.FormattingEnabled = true;
      this.listBoxConstants.Location = new System.Drawing.Point(65, 127);
      this.listBoxConstants.Name = "listBoxConstants";
      this.listBoxConstants.Size = new System.Drawing.Size(120, 121);
      this.listBoxConstants.TabIndex = 5;
      this.listBoxConstants.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
      this.listBoxConstants.DoubleClick += new System.EventHandler(this.listBoxConstantsAndValues_DoubleClick);
      // 
      // listBoxValues
      // 
      this.listBoxValues.FormattingEnabled = true;
      this.listBoxValues.Location = new System.Drawing.Point(235, 127);
      this.listBoxValues.Name = "listBoxValues";
      this.listBoxValues.Size = new System.Drawing.Size(120, 121);
      this.listBoxValues.TabIndex = 6;
      this.listBoxValues.SelectedIndexChanged += new System.EventHandler(this.OnValueSelectionChanged);
      this.listBoxValues.DoubleClick += new System.EventHandler(this.listBoxConstantsAndValues_DoubleClick);
      // 
      // labelConstants
      // 
      this.labelConstants.AutoSize = true;
      this.labelConstants.Location = new System.Drawing.Point(65, 30);
      this.labelConstants.Name = "labelConstants";
      this.labelConstants.Size = new System.Drawing.Size(64, 13);
      this.labelConstants.TabIndex = 1;
      this.labelConstants.Text = "Konstanten:";
      // 
      // labelValues
      // 
      this.labelValues.AutoSize = true;
      this.labelValues.Location = new System.Drawing.Point(235, 30);
      this.labelValues.Name = "labelValues";
      this.labelValues.Size = new System.Drawing.Size(39, 13);
      this.labelValues.TabIndex = 2;
      this.labelValues.Text = "Werte:";
      // 
      // buttonAdd
      // 
      this.buttonAdd.Location = new System.Drawing.Point(391, 101);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(75, 23);
      this.buttonAdd.TabIndex = 7;
      this.buttonAdd.Text = "setzen...";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.Location = new System.Drawing.Point(391, 134);
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Size = new System.Drawing.Size(75, 23);
      this.buttonDelete.TabIndex = 8;
      this.buttonDelete.Text = "löschen";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(37, 294);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(145, 23);
      this.buttonCancel.TabIndex = 10;
      this.buttonCancel.Text = "abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(238, 294);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(145, 23);
      this.buttonOk.TabIndex = 11;
      this.buttonOk.Text = "ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // labelEqualSign
      // 
      this.labelEqualSign.AutoSize = true;
      this.labelEqualSign.Location = new System.Drawing.Point(203, 139);
      this.labelEqualSign.Name = "labelEqualSign";
      this.labelEqualSign.Size = new System.Drawing.Size(13, 13);
      this.labelEqualSign.TabIndex = 8;
      this.labelEqualSign.Text = "=";
      // 
      // listBoxSysConstants
      // 
      this.listBoxSysConstants.Enabled = false;
      this.listBoxSysConstants.FormattingEnabled = true;
      this.listBoxSysConstants.Location = new System.Drawing.Point(65, 49);
      this.listBoxSysConstants.Name = "listBoxSysConstants";
      this.listBoxSysConstants.Size = new System.Drawing.Size(120, 56);
      this.listBoxSysConstants.TabIndex = 3;
      this.listBoxSysConstants.TabStop = false;
      // 
      // listBoxSysValues
      // 
      this.listBoxSysValues.Enabled = false;
      this.listBoxSysValues.FormattingEnabled = true;
      this.listBoxSysValues.Location = new System.Drawing.Point(235, 49);
      this.listBoxSysValues.Name = "listBoxSysValues";
      this.listBoxSysValues.Size = new System.Drawing.Size(120, 56);
      this.listBoxSysValues.TabIndex = 4;
      this.listBoxSysValues.TabStop = false;
      // 
      // buttonCheck
      // 
      this.buttonCheck.Location = new System.Drawing.Point(391, 225);
      this.buttonCheck.Name = "buttonCheck";
      this.buttonCheck.Size = new System.Drawing.Size(75, 23);
      this.buttonCheck.TabIndex = 9;
      this.buttonCheck.Text = "check";
      this.buttonCheck.UseVisualStyleBackColor = true;
      this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
      // 
      // MVConstantsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(510, 363);
      this.Controls.Add(this.buttonCheck);
      this.Controls.Add(this.listBoxSysValues);
      this.Controls.Add(this.listBoxSysConstants);
      this.Controls.Add(this.labelEqualSign);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.buttonAdd);
      this.Controls.Add(this.labelValues);
      this.Controls.Add(this.labelConstants);
      this.Controls.Add(this.listBoxValues);
      this.Controls.Add(this.listBoxConstants);
      this.KeyPreview = true;
      this.MaximumSize = new System.Drawing.Size(526, 402);
      this.MinimumSize = new System.Drawing.Size(526, 402);
      this.Name = "MVConstantsForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Übersicht Konstanten";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MVConstantsForm_FormClosing);
      this.Load += new System.EventHandler(this.MVConstantsForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVConstantsForm_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ListBox listBoxValues;
    private System.Windows.Forms.Label labelConstants;
    private System.Windows.Forms.Label labelValues;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label labelEqualSign;
    private System.Windows.Forms.ListBox listBoxSysConstants;
    private System.Windows.Forms.ListBox listBoxSysValues;
    public System.Windows.Forms.ListBox listBoxConstants;
    private System.Windows.Forms.Button buttonCheck;
  }
}
