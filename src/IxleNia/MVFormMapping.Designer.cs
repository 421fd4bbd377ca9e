namespace IxleNia {
    partial class MVFormMapping {
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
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
            this.comboBoxName = new System.Windows.Forms.ComboBox();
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
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(57, 535);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 23);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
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
            this.textBoxVariable.TextChanged += new System.EventHandler(this.textBoxVariable_TextChanged);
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
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(302, 33);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 15;
            this.buttonAdd.Text = "setzen";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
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
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(99, 33);
            this.comboBoxName.MaxLength = 48;
            this.comboBoxName.Name = "comboBoxMapName";
            this.comboBoxName.Size = new System.Drawing.Size(190, 21);
            this.comboBoxName.TabIndex = 1;
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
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
            this.radioButtonPolar.CheckedChanged += new System.EventHandler(this.radioButtonPolar_CheckedChanged);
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
            this.radioButtonCartesian.CheckedChanged += new System.EventHandler(this.radioButtonCartesian_CheckedChanged);
            // 
            // buttonCalculator
            // 
            this.buttonCalculator.Location = new System.Drawing.Point(302, 223);
            this.buttonCalculator.Name = "buttonCalculator";
            this.buttonCalculator.Size = new System.Drawing.Size(75, 23);
            this.buttonCalculator.TabIndex = 17;
            this.buttonCalculator.Text = "Rechner...";
            this.buttonCalculator.UseVisualStyleBackColor = true;
            this.buttonCalculator.Click += new System.EventHandler(this.buttonCalculator_Click);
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
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.labelName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
        #endregion

        private System.Windows.Forms.CheckBox checkBoxVisible = null!;
        private System.Windows.Forms.Button buttonOk = null!;
        private System.Windows.Forms.Button buttonCancel = null!;
        private System.Windows.Forms.TextBox textBoxReSteps = null!;
        private System.Windows.Forms.Label labelReSteps = null!;
        private System.Windows.Forms.TextBox textBoxReMax = null!;
        private System.Windows.Forms.Label labelReMax = null!;
        private System.Windows.Forms.TextBox textBoxReMin = null!;
        private System.Windows.Forms.Label labelReMin = null!;
        private System.Windows.Forms.TextBox textBoxVariable = null!;
        private System.Windows.Forms.Label labelVariable = null!;
        private System.Windows.Forms.Button buttonDelete = null!;
        private System.Windows.Forms.Button buttonAdd = null!;
        private System.Windows.Forms.TextBox textBoxMap = null!;
        private System.Windows.Forms.Label labelMap = null!;
        private System.Windows.Forms.ComboBox comboBoxName = null!;
        private System.Windows.Forms.Label labelName = null!;
        private System.Windows.Forms.TextBox textBoxReGridSteps = null!;
        private System.Windows.Forms.Label labelReGridSteps = null!;
        private System.Windows.Forms.TextBox textBoxImGridSteps = null!;
        private System.Windows.Forms.Label labelImGridSteps = null!;
        private System.Windows.Forms.TextBox textBoxImSteps = null!;
        private System.Windows.Forms.Label labelImSteps = null!;
        private System.Windows.Forms.TextBox textBoxImMax = null!;
        private System.Windows.Forms.Label labelImMax = null!;
        private System.Windows.Forms.TextBox textBoxImMin = null!;
        private System.Windows.Forms.Label labelImMin = null!;
        private System.Windows.Forms.GroupBox groupBox1 = null!;
        private System.Windows.Forms.RadioButton radioButtonPolar = null!;
        private System.Windows.Forms.RadioButton radioButtonCartesian = null!;
        private System.Windows.Forms.Button buttonCalculator = null!;
    }
}
