namespace Galritro.UI
{
    partial class WatchDogForm
    {
        private System.Windows.Forms.ComboBox cmbLowPagerType;
        private System.Windows.Forms.TextBox txtLowMessage;
        private System.Windows.Forms.NumericUpDown nudLowBeepLevel;
        private System.Windows.Forms.TextBox txtWdogTimeout;
        private System.Windows.Forms.TextBox txtRicCode;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblWdogTimeout;
        private System.Windows.Forms.Label lblRicCode;
        private System.Windows.Forms.Label lblPagerType;
        private System.Windows.Forms.Label lblBeepLevel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblDivider4;
        private System.Windows.Forms.BindingSource bindingSource;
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
            this.components = new System.ComponentModel.Container();
            this.cmbLowPagerType = new System.Windows.Forms.ComboBox();
            this.txtLowMessage = new System.Windows.Forms.TextBox();
            this.nudLowBeepLevel = new System.Windows.Forms.NumericUpDown();
            this.txtWdogTimeout = new System.Windows.Forms.TextBox();
            this.txtRicCode = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblWdogTimeout = new System.Windows.Forms.Label();
            this.lblRicCode = new System.Windows.Forms.Label();
            this.lblPagerType = new System.Windows.Forms.Label();
            this.lblBeepLevel = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDivider4 = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbLowPagerType
            // 
            this.cmbLowPagerType.DisplayMember = "Type";
            this.cmbLowPagerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLowPagerType.FormattingEnabled = true;
            this.cmbLowPagerType.Location = new System.Drawing.Point(83, 6);
            this.cmbLowPagerType.Name = "cmbLowPagerType";
            this.cmbLowPagerType.Size = new System.Drawing.Size(100, 21);
            this.cmbLowPagerType.TabIndex = 1;
            this.cmbLowPagerType.ValueMember = "Id";
            // 
            // txtLowMessage
            // 
            this.txtLowMessage.Location = new System.Drawing.Point(83, 85);
            this.txtLowMessage.MaxLength = 40;
            this.txtLowMessage.Multiline = true;
            this.txtLowMessage.Name = "txtLowMessage";
            this.txtLowMessage.Size = new System.Drawing.Size(100, 52);
            this.txtLowMessage.TabIndex = 4;
            this.txtLowMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTxtLowMessage_KeyPress);
            // 
            // nudLowBeepLevel
            // 
            this.nudLowBeepLevel.Location = new System.Drawing.Point(83, 33);
            this.nudLowBeepLevel.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudLowBeepLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLowBeepLevel.Name = "nudLowBeepLevel";
            this.nudLowBeepLevel.Size = new System.Drawing.Size(34, 20);
            this.nudLowBeepLevel.TabIndex = 2;
            this.nudLowBeepLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtWdogTimeout
            // 
            this.txtWdogTimeout.Location = new System.Drawing.Point(83, 143);
            this.txtWdogTimeout.MaxLength = 5;
            this.txtWdogTimeout.Name = "txtWdogTimeout";
            this.txtWdogTimeout.Size = new System.Drawing.Size(53, 20);
            this.txtWdogTimeout.TabIndex = 5;
            this.txtWdogTimeout.Text = "0";
            this.txtWdogTimeout.TextChanged += new System.EventHandler(this.TxtWdogTimeout_TextChanged);
            this.txtWdogTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.TxtWdogTimeout_Validating);
            // 
            // txtRicCode
            // 
            this.txtRicCode.Location = new System.Drawing.Point(83, 59);
            this.txtRicCode.MaxLength = 7;
            this.txtRicCode.Name = "txtRicCode";
            this.txtRicCode.Size = new System.Drawing.Size(53, 20);
            this.txtRicCode.TabIndex = 3;
            this.txtRicCode.Text = "1234567";
            this.txtRicCode.TextChanged += new System.EventHandler(this.TxtRicCodeOnTextChanged);
            this.txtRicCode.Validating += new System.ComponentModel.CancelEventHandler(this.TxtRicCodeValidating);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 88);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(53, 13);
            this.lblMessage.TabIndex = 18;
            this.lblMessage.Text = "Message:";
            // 
            // lblWdogTimeout
            // 
            this.lblWdogTimeout.Location = new System.Drawing.Point(13, 143);
            this.lblWdogTimeout.Name = "lblWdogTimeout";
            this.lblWdogTimeout.Size = new System.Drawing.Size(64, 46);
            this.lblWdogTimeout.TabIndex = 19;
            this.lblWdogTimeout.Text = "Watch Dog Timeout (minutes):";
            // 
            // lblRicCode
            // 
            this.lblRicCode.AutoSize = true;
            this.lblRicCode.Location = new System.Drawing.Point(12, 62);
            this.lblRicCode.Name = "lblRicCode";
            this.lblRicCode.Size = new System.Drawing.Size(55, 13);
            this.lblRicCode.TabIndex = 20;
            this.lblRicCode.Text = "RIC code:";
            // 
            // lblPagerType
            // 
            this.lblPagerType.AutoSize = true;
            this.lblPagerType.Location = new System.Drawing.Point(12, 9);
            this.lblPagerType.Name = "lblPagerType";
            this.lblPagerType.Size = new System.Drawing.Size(65, 13);
            this.lblPagerType.TabIndex = 16;
            this.lblPagerType.Text = "Pager Type:";
            // 
            // lblBeepLevel
            // 
            this.lblBeepLevel.AutoSize = true;
            this.lblBeepLevel.Location = new System.Drawing.Point(11, 35);
            this.lblBeepLevel.Name = "lblBeepLevel";
            this.lblBeepLevel.Size = new System.Drawing.Size(60, 13);
            this.lblBeepLevel.TabIndex = 17;
            this.lblBeepLevel.Text = "Beep level:";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 195);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // lblDivider4
            // 
            this.lblDivider4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDivider4.Location = new System.Drawing.Point(15, 190);
            this.lblDivider4.Name = "lblDivider4";
            this.lblDivider4.Size = new System.Drawing.Size(170, 2);
            this.lblDivider4.TabIndex = 35;
            // 
            // WatchDogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 229);
            this.Controls.Add(this.lblDivider4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbLowPagerType);
            this.Controls.Add(this.txtLowMessage);
            this.Controls.Add(this.nudLowBeepLevel);
            this.Controls.Add(this.txtWdogTimeout);
            this.Controls.Add(this.txtRicCode);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblWdogTimeout);
            this.Controls.Add(this.lblRicCode);
            this.Controls.Add(this.lblPagerType);
            this.Controls.Add(this.lblBeepLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WatchDogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Watch Dog";
            this.Load += new System.EventHandler(this.WatchDogFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
