namespace IxleNia_Version1
{
    partial class MVCosysForm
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.labelAxis = new System.Windows.Forms.Label();
            this.labelX0x = new System.Windows.Forms.Label();
            this.textBoxX0x = new System.Windows.Forms.TextBox();
            this.labelX0y = new System.Windows.Forms.Label();
            this.textBoxX0y = new System.Windows.Forms.TextBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelXmin = new System.Windows.Forms.Label();
            this.textBoxXmin = new System.Windows.Forms.TextBox();
            this.labelXmax = new System.Windows.Forms.Label();
            this.textBoxXmax = new System.Windows.Forms.TextBox();
            this.labelYmin = new System.Windows.Forms.Label();
            this.textBoxYmin = new System.Windows.Forms.TextBox();
            this.labelYmax = new System.Windows.Forms.Label();
            this.textBoxYmax = new System.Windows.Forms.TextBox();
            this.labelStyle = new System.Windows.Forms.Label();
            this.radioButtonXlinear = new System.Windows.Forms.RadioButton();
            this.radioButtonXlog = new System.Windows.Forms.RadioButton();
            this.radioButtonYlinear = new System.Windows.Forms.RadioButton();
            this.radioButtonYlog = new System.Windows.Forms.RadioButton();
            this.labelGrid = new System.Windows.Forms.Label();
            this.labelXstart = new System.Windows.Forms.Label();
            this.textBoxXstart = new System.Windows.Forms.TextBox();
            this.labelXdelta = new System.Windows.Forms.Label();
            this.textBoxXdelta = new System.Windows.Forms.TextBox();
            this.labelYstart = new System.Windows.Forms.Label();
            this.textBoxYstart = new System.Windows.Forms.TextBox();
            this.labelYdelta = new System.Windows.Forms.Label();
            this.textBoxYdelta = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxYStyle = new System.Windows.Forms.GroupBox();
            this.checkBoxYdB = new System.Windows.Forms.CheckBox();
            this.groupBoxXStyle = new System.Windows.Forms.GroupBox();
            this.labelx = new System.Windows.Forms.Label();
            this.labely = new System.Windows.Forms.Label();
            this.textBoxLabelx = new System.Windows.Forms.TextBox();
            this.textBoxLabely = new System.Windows.Forms.TextBox();
            this.checkBoxGridLines = new System.Windows.Forms.CheckBox();
            this.radioButtonTypeAbsValue = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeArgument = new System.Windows.Forms.RadioButton();
            this.radioButtonTypePlot = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeMapping = new System.Windows.Forms.RadioButton();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxYStyle.SuspendLayout();
            this.groupBoxXStyle.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAxis
            // 
            this.labelAxis.AutoSize = true;
            this.labelAxis.Location = new System.Drawing.Point(36, 160);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(46, 13);
            this.labelAxis.TabIndex = 0;
            this.labelAxis.Text = "Achsen:";
            // 
            // labelX0x
            // 
            this.labelX0x.AutoSize = true;
            this.labelX0x.Location = new System.Drawing.Point(92, 160);
            this.labelX0x.Name = "labelX0x";
            this.labelX0x.Size = new System.Drawing.Size(29, 13);
            this.labelX0x.TabIndex = 1;
            this.labelX0x.Text = "x0.x:";
            // 
            // textBoxX0x
            // 
            this.textBoxX0x.Location = new System.Drawing.Point(143, 157);
            this.textBoxX0x.MaxLength = 16;
            this.textBoxX0x.Name = "textBoxX0x";
            this.textBoxX0x.Size = new System.Drawing.Size(64, 20);
            this.textBoxX0x.TabIndex = 5;
            // 
            // labelX0y
            // 
            this.labelX0y.AutoSize = true;
            this.labelX0y.Location = new System.Drawing.Point(243, 160);
            this.labelX0y.Name = "labelX0y";
            this.labelX0y.Size = new System.Drawing.Size(29, 13);
            this.labelX0y.TabIndex = 3;
            this.labelX0y.Text = "x0.y:";
            // 
            // textBoxX0y
            // 
            this.textBoxX0y.Location = new System.Drawing.Point(294, 157);
            this.textBoxX0y.MaxLength = 16;
            this.textBoxX0y.Name = "textBoxX0y";
            this.textBoxX0y.Size = new System.Drawing.Size(64, 20);
            this.textBoxX0y.TabIndex = 15;
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.Location = new System.Drawing.Point(36, 241);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(46, 13);
            this.labelRange.TabIndex = 5;
            this.labelRange.Text = "Bereich:";
            // 
            // labelXmin
            // 
            this.labelXmin.AutoSize = true;
            this.labelXmin.Location = new System.Drawing.Point(92, 241);
            this.labelXmin.Name = "labelXmin";
            this.labelXmin.Size = new System.Drawing.Size(37, 13);
            this.labelXmin.TabIndex = 6;
            this.labelXmin.Text = "x_min:";
            // 
            // textBoxXmin
            // 
            this.textBoxXmin.Location = new System.Drawing.Point(143, 238);
            this.textBoxXmin.MaxLength = 16;
            this.textBoxXmin.Name = "textBoxXmin";
            this.textBoxXmin.Size = new System.Drawing.Size(64, 20);
            this.textBoxXmin.TabIndex = 7;
            // 
            // labelXmax
            // 
            this.labelXmax.AutoSize = true;
            this.labelXmax.Location = new System.Drawing.Point(92, 276);
            this.labelXmax.Name = "labelXmax";
            this.labelXmax.Size = new System.Drawing.Size(40, 13);
            this.labelXmax.TabIndex = 8;
            this.labelXmax.Text = "x_max:";
            // 
            // textBoxXmax
            // 
            this.textBoxXmax.Location = new System.Drawing.Point(143, 273);
            this.textBoxXmax.MaxLength = 16;
            this.textBoxXmax.Name = "textBoxXmax";
            this.textBoxXmax.Size = new System.Drawing.Size(64, 20);
            this.textBoxXmax.TabIndex = 8;
            // 
            // labelYmin
            // 
            this.labelYmin.AutoSize = true;
            this.labelYmin.Location = new System.Drawing.Point(243, 241);
            this.labelYmin.Name = "labelYmin";
            this.labelYmin.Size = new System.Drawing.Size(37, 13);
            this.labelYmin.TabIndex = 10;
            this.labelYmin.Text = "y_min:";
            // 
            // textBoxYmin
            // 
            this.textBoxYmin.Location = new System.Drawing.Point(294, 238);
            this.textBoxYmin.MaxLength = 16;
            this.textBoxYmin.Name = "textBoxYmin";
            this.textBoxYmin.Size = new System.Drawing.Size(64, 20);
            this.textBoxYmin.TabIndex = 17;
            // 
            // labelYmax
            // 
            this.labelYmax.AutoSize = true;
            this.labelYmax.Location = new System.Drawing.Point(243, 276);
            this.labelYmax.Name = "labelYmax";
            this.labelYmax.Size = new System.Drawing.Size(40, 13);
            this.labelYmax.TabIndex = 12;
            this.labelYmax.Text = "y_max:";
            // 
            // textBoxYmax
            // 
            this.textBoxYmax.Location = new System.Drawing.Point(294, 273);
            this.textBoxYmax.MaxLength = 16;
            this.textBoxYmax.Name = "textBoxYmax";
            this.textBoxYmax.Size = new System.Drawing.Size(64, 20);
            this.textBoxYmax.TabIndex = 18;
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(36, 322);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(37, 13);
            this.labelStyle.TabIndex = 14;
            this.labelStyle.Text = "Skala:";
            // 
            // radioButtonXlinear
            // 
            this.radioButtonXlinear.AutoSize = true;
            this.radioButtonXlinear.Checked = true;
            this.radioButtonXlinear.Location = new System.Drawing.Point(48, 21);
            this.radioButtonXlinear.Name = "radioButtonXlinear";
            this.radioButtonXlinear.Size = new System.Drawing.Size(50, 17);
            this.radioButtonXlinear.TabIndex = 10;
            this.radioButtonXlinear.TabStop = true;
            this.radioButtonXlinear.Text = "linear";
            this.radioButtonXlinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonXlog
            // 
            this.radioButtonXlog.AutoSize = true;
            this.radioButtonXlog.Location = new System.Drawing.Point(48, 44);
            this.radioButtonXlog.Name = "radioButtonXlog";
            this.radioButtonXlog.Size = new System.Drawing.Size(39, 17);
            this.radioButtonXlog.TabIndex = 11;
            this.radioButtonXlog.TabStop = true;
            this.radioButtonXlog.Text = "log";
            this.radioButtonXlog.UseVisualStyleBackColor = true;
            // 
            // radioButtonYlinear
            // 
            this.radioButtonYlinear.AutoSize = true;
            this.radioButtonYlinear.Checked = true;
            this.radioButtonYlinear.Location = new System.Drawing.Point(48, 21);
            this.radioButtonYlinear.Name = "radioButtonYlinear";
            this.radioButtonYlinear.Size = new System.Drawing.Size(50, 17);
            this.radioButtonYlinear.TabIndex = 20;
            this.radioButtonYlinear.TabStop = true;
            this.radioButtonYlinear.Text = "linear";
            this.radioButtonYlinear.UseVisualStyleBackColor = true;
            this.radioButtonYlinear.CheckedChanged += new System.EventHandler(this.radioButtonYlinear_CheckedChanged);
            // 
            // radioButtonYlog
            // 
            this.radioButtonYlog.AutoSize = true;
            this.radioButtonYlog.Location = new System.Drawing.Point(48, 44);
            this.radioButtonYlog.Name = "radioButtonYlog";
            this.radioButtonYlog.Size = new System.Drawing.Size(39, 17);
            this.radioButtonYlog.TabIndex = 21;
            this.radioButtonYlog.TabStop = true;
            this.radioButtonYlog.Text = "log";
            this.radioButtonYlog.UseVisualStyleBackColor = true;
            // 
            // labelGrid
            // 
            this.labelGrid.AutoSize = true;
            this.labelGrid.Location = new System.Drawing.Point(36, 388);
            this.labelGrid.Name = "labelGrid";
            this.labelGrid.Size = new System.Drawing.Size(35, 13);
            this.labelGrid.TabIndex = 19;
            this.labelGrid.Text = "Gitter:";
            // 
            // labelXstart
            // 
            this.labelXstart.AutoSize = true;
            this.labelXstart.Location = new System.Drawing.Point(92, 388);
            this.labelXstart.Name = "labelXstart";
            this.labelXstart.Size = new System.Drawing.Size(41, 13);
            this.labelXstart.TabIndex = 20;
            this.labelXstart.Text = "x_start:";
            // 
            // textBoxXstart
            // 
            this.textBoxXstart.Location = new System.Drawing.Point(143, 385);
            this.textBoxXstart.MaxLength = 16;
            this.textBoxXstart.Name = "textBoxXstart";
            this.textBoxXstart.Size = new System.Drawing.Size(64, 20);
            this.textBoxXstart.TabIndex = 12;
            // 
            // labelXdelta
            // 
            this.labelXdelta.AutoSize = true;
            this.labelXdelta.Location = new System.Drawing.Point(92, 423);
            this.labelXdelta.Name = "labelXdelta";
            this.labelXdelta.Size = new System.Drawing.Size(33, 13);
            this.labelXdelta.TabIndex = 22;
            this.labelXdelta.Text = "delta:";
            // 
            // textBoxXdelta
            // 
            this.textBoxXdelta.Location = new System.Drawing.Point(143, 420);
            this.textBoxXdelta.MaxLength = 16;
            this.textBoxXdelta.Name = "textBoxXdelta";
            this.textBoxXdelta.Size = new System.Drawing.Size(64, 20);
            this.textBoxXdelta.TabIndex = 14;
            // 
            // labelYstart
            // 
            this.labelYstart.AutoSize = true;
            this.labelYstart.Location = new System.Drawing.Point(243, 388);
            this.labelYstart.Name = "labelYstart";
            this.labelYstart.Size = new System.Drawing.Size(41, 13);
            this.labelYstart.TabIndex = 24;
            this.labelYstart.Text = "y_start:";
            // 
            // textBoxYstart
            // 
            this.textBoxYstart.Location = new System.Drawing.Point(294, 385);
            this.textBoxYstart.MaxLength = 16;
            this.textBoxYstart.Name = "textBoxYstart";
            this.textBoxYstart.Size = new System.Drawing.Size(64, 20);
            this.textBoxYstart.TabIndex = 23;
            // 
            // labelYdelta
            // 
            this.labelYdelta.AutoSize = true;
            this.labelYdelta.Location = new System.Drawing.Point(243, 423);
            this.labelYdelta.Name = "labelYdelta";
            this.labelYdelta.Size = new System.Drawing.Size(33, 13);
            this.labelYdelta.TabIndex = 26;
            this.labelYdelta.Text = "delta:";
            // 
            // textBoxYdelta
            // 
            this.textBoxYdelta.Location = new System.Drawing.Point(294, 420);
            this.textBoxYdelta.MaxLength = 16;
            this.textBoxYdelta.Name = "textBoxYdelta";
            this.textBoxYdelta.Size = new System.Drawing.Size(64, 20);
            this.textBoxYdelta.TabIndex = 24;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(39, 473);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(287, 473);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(100, 23);
            this.buttonOk.TabIndex = 27;
            this.buttonOk.Text = "ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxYStyle
            // 
            this.groupBoxYStyle.Controls.Add(this.checkBoxYdB);
            this.groupBoxYStyle.Controls.Add(this.radioButtonYlinear);
            this.groupBoxYStyle.Controls.Add(this.radioButtonYlog);
            this.groupBoxYStyle.Location = new System.Drawing.Point(246, 299);
            this.groupBoxYStyle.Name = "groupBoxYStyle";
            this.groupBoxYStyle.Size = new System.Drawing.Size(161, 80);
            this.groupBoxYStyle.TabIndex = 19;
            this.groupBoxYStyle.TabStop = false;
            // 
            // checkBoxYdB
            // 
            this.checkBoxYdB.AutoSize = true;
            this.checkBoxYdB.Location = new System.Drawing.Point(102, 45);
            this.checkBoxYdB.Name = "checkBoxYdB";
            this.checkBoxYdB.Size = new System.Drawing.Size(39, 17);
            this.checkBoxYdB.TabIndex = 22;
            this.checkBoxYdB.Text = "dB";
            this.checkBoxYdB.UseVisualStyleBackColor = true;
            // 
            // groupBoxXStyle
            // 
            this.groupBoxXStyle.Controls.Add(this.radioButtonXlog);
            this.groupBoxXStyle.Controls.Add(this.radioButtonXlinear);
            this.groupBoxXStyle.Location = new System.Drawing.Point(95, 299);
            this.groupBoxXStyle.Name = "groupBoxXStyle";
            this.groupBoxXStyle.Size = new System.Drawing.Size(112, 80);
            this.groupBoxXStyle.TabIndex = 9;
            this.groupBoxXStyle.TabStop = false;
            // 
            // labelx
            // 
            this.labelx.AutoSize = true;
            this.labelx.Location = new System.Drawing.Point(92, 195);
            this.labelx.Name = "labelx";
            this.labelx.Size = new System.Drawing.Size(44, 13);
            this.labelx.TabIndex = 5;
            this.labelx.Text = "Label x:";
            // 
            // labely
            // 
            this.labely.AutoSize = true;
            this.labely.Location = new System.Drawing.Point(243, 195);
            this.labely.Name = "labely";
            this.labely.Size = new System.Drawing.Size(44, 13);
            this.labely.TabIndex = 6;
            this.labely.Text = "Label y:";
            // 
            // textBoxLabelx
            // 
            this.textBoxLabelx.Location = new System.Drawing.Point(143, 192);
            this.textBoxLabelx.MaxLength = 16;
            this.textBoxLabelx.Name = "textBoxLabelx";
            this.textBoxLabelx.Size = new System.Drawing.Size(64, 20);
            this.textBoxLabelx.TabIndex = 6;
            // 
            // textBoxLabely
            // 
            this.textBoxLabely.Location = new System.Drawing.Point(294, 192);
            this.textBoxLabely.MaxLength = 16;
            this.textBoxLabely.Name = "textBoxLabely";
            this.textBoxLabely.Size = new System.Drawing.Size(64, 20);
            this.textBoxLabely.TabIndex = 16;
            // 
            // checkBoxGridLines
            // 
            this.checkBoxGridLines.AutoSize = true;
            this.checkBoxGridLines.Checked = true;
            this.checkBoxGridLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGridLines.Location = new System.Drawing.Point(39, 422);
            this.checkBoxGridLines.Name = "checkBoxGridLines";
            this.checkBoxGridLines.Size = new System.Drawing.Size(54, 17);
            this.checkBoxGridLines.TabIndex = 13;
            this.checkBoxGridLines.Text = "Linien";
            this.checkBoxGridLines.UseVisualStyleBackColor = true;
            // 
            // radioButtonTypeAbsValue
            // 
            this.radioButtonTypeAbsValue.AutoSize = true;
            this.radioButtonTypeAbsValue.Location = new System.Drawing.Point(48, 19);
            this.radioButtonTypeAbsValue.Name = "radioButtonTypeAbsValue";
            this.radioButtonTypeAbsValue.Size = new System.Drawing.Size(74, 17);
            this.radioButtonTypeAbsValue.TabIndex = 1;
            this.radioButtonTypeAbsValue.TabStop = true;
            this.radioButtonTypeAbsValue.Text = "Betrag (|z|)";
            this.radioButtonTypeAbsValue.UseVisualStyleBackColor = true;
            this.radioButtonTypeAbsValue.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypeArgument
            // 
            this.radioButtonTypeArgument.AutoSize = true;
            this.radioButtonTypeArgument.Location = new System.Drawing.Point(48, 42);
            this.radioButtonTypeArgument.Name = "radioButtonTypeArgument";
            this.radioButtonTypeArgument.Size = new System.Drawing.Size(93, 17);
            this.radioButtonTypeArgument.TabIndex = 2;
            this.radioButtonTypeArgument.TabStop = true;
            this.radioButtonTypeArgument.Text = "Argument (phi)";
            this.radioButtonTypeArgument.UseVisualStyleBackColor = true;
            this.radioButtonTypeArgument.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypePlot
            // 
            this.radioButtonTypePlot.AutoSize = true;
            this.radioButtonTypePlot.Location = new System.Drawing.Point(48, 65);
            this.radioButtonTypePlot.Name = "radioButtonTypePlot";
            this.radioButtonTypePlot.Size = new System.Drawing.Size(126, 17);
            this.radioButtonTypePlot.TabIndex = 3;
            this.radioButtonTypePlot.TabStop = true;
            this.radioButtonTypePlot.Text = "Ortskurve (Im{}/Re{})";
            this.radioButtonTypePlot.UseVisualStyleBackColor = true;
            this.radioButtonTypePlot.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // radioButtonTypeMapping
            // 
            this.radioButtonTypeMapping.AutoSize = true;
            this.radioButtonTypeMapping.Location = new System.Drawing.Point(48, 88);
            this.radioButtonTypeMapping.Name = "radioButtonTypeMapping";
            this.radioButtonTypeMapping.Size = new System.Drawing.Size(177, 17);
            this.radioButtonTypeMapping.TabIndex = 4;
            this.radioButtonTypeMapping.TabStop = true;
            this.radioButtonTypeMapping.Text = "Abbildung ( Im{z(w)} / Re{z(w)} )";
            this.radioButtonTypeMapping.UseVisualStyleBackColor = true;
            this.radioButtonTypeMapping.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.radioButtonTypeArgument);
            this.groupBoxType.Controls.Add(this.radioButtonTypeMapping);
            this.groupBoxType.Controls.Add(this.radioButtonTypeAbsValue);
            this.groupBoxType.Controls.Add(this.radioButtonTypePlot);
            this.groupBoxType.Location = new System.Drawing.Point(95, 16);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(263, 123);
            this.groupBoxType.TabIndex = 1;
            this.groupBoxType.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Typ:";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(162, 473);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 26;
            this.buttonApply.Text = "übernehmen";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // MVCosysForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 529);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.checkBoxGridLines);
            this.Controls.Add(this.textBoxLabely);
            this.Controls.Add(this.textBoxLabelx);
            this.Controls.Add(this.labely);
            this.Controls.Add(this.labelx);
            this.Controls.Add(this.groupBoxXStyle);
            this.Controls.Add(this.groupBoxYStyle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxYdelta);
            this.Controls.Add(this.labelYdelta);
            this.Controls.Add(this.textBoxYstart);
            this.Controls.Add(this.labelYstart);
            this.Controls.Add(this.textBoxXdelta);
            this.Controls.Add(this.labelXdelta);
            this.Controls.Add(this.textBoxXstart);
            this.Controls.Add(this.labelXstart);
            this.Controls.Add(this.labelGrid);
            this.Controls.Add(this.labelStyle);
            this.Controls.Add(this.textBoxYmax);
            this.Controls.Add(this.labelYmax);
            this.Controls.Add(this.textBoxYmin);
            this.Controls.Add(this.labelYmin);
            this.Controls.Add(this.textBoxXmax);
            this.Controls.Add(this.labelXmax);
            this.Controls.Add(this.textBoxXmin);
            this.Controls.Add(this.labelXmin);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.textBoxX0y);
            this.Controls.Add(this.labelX0y);
            this.Controls.Add(this.textBoxX0x);
            this.Controls.Add(this.labelX0x);
            this.Controls.Add(this.labelAxis);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(451, 568);
            this.MinimumSize = new System.Drawing.Size(451, 568);
            this.Name = "MVCosysForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koordinatensystem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MVCosysForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVCosysForm_KeyDown);
            this.groupBoxYStyle.ResumeLayout(false);
            this.groupBoxYStyle.PerformLayout();
            this.groupBoxXStyle.ResumeLayout(false);
            this.groupBoxXStyle.PerformLayout();
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelAxis;
        private System.Windows.Forms.Label labelX0x;
        private System.Windows.Forms.TextBox textBoxX0x;
        private System.Windows.Forms.Label labelX0y;
        private System.Windows.Forms.TextBox textBoxX0y;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelXmin;
        private System.Windows.Forms.TextBox textBoxXmin;
        private System.Windows.Forms.Label labelXmax;
        private System.Windows.Forms.TextBox textBoxXmax;
        private System.Windows.Forms.Label labelYmin;
        private System.Windows.Forms.TextBox textBoxYmin;
        private System.Windows.Forms.Label labelYmax;
        private System.Windows.Forms.TextBox textBoxYmax;
        private System.Windows.Forms.Label labelStyle;
        private System.Windows.Forms.RadioButton radioButtonXlinear;
        private System.Windows.Forms.RadioButton radioButtonXlog;
        private System.Windows.Forms.RadioButton radioButtonYlinear;
        private System.Windows.Forms.RadioButton radioButtonYlog;
        private System.Windows.Forms.Label labelGrid;
        private System.Windows.Forms.Label labelXstart;
        private System.Windows.Forms.TextBox textBoxXstart;
        private System.Windows.Forms.Label labelXdelta;
        private System.Windows.Forms.TextBox textBoxXdelta;
        private System.Windows.Forms.Label labelYstart;
        private System.Windows.Forms.TextBox textBoxYstart;
        private System.Windows.Forms.Label labelYdelta;
        private System.Windows.Forms.TextBox textBoxYdelta;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxYStyle;
        private System.Windows.Forms.GroupBox groupBoxXStyle;
        private System.Windows.Forms.Label labelx;
        private System.Windows.Forms.Label labely;
        private System.Windows.Forms.TextBox textBoxLabelx;
        private System.Windows.Forms.TextBox textBoxLabely;
        private System.Windows.Forms.CheckBox checkBoxGridLines;
        private System.Windows.Forms.RadioButton radioButtonTypeAbsValue;
        private System.Windows.Forms.RadioButton radioButtonTypeArgument;
        private System.Windows.Forms.RadioButton radioButtonTypePlot;
        private System.Windows.Forms.RadioButton radioButtonTypeMapping;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxYdB;
        private System.Windows.Forms.Button buttonApply;
    }
}
