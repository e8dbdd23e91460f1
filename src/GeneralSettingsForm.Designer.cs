namespace Galritro {
	partial class GeneralSettingsForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnOk = new System.Windows.Forms.Button();
			this.txtFrequency = new System.Windows.Forms.TextBox();
			this.lblFrequency = new System.Windows.Forms.Label();
			this.cmbChannelSpacing = new System.Windows.Forms.ComboBox();
			this.lblChannelSpacing = new System.Windows.Forms.Label();
			this.txtSentResponse = new System.Windows.Forms.TextBox();
			this.grpSentResponse = new System.Windows.Forms.GroupBox();
			this.rdoSentResponseCustom = new System.Windows.Forms.RadioButton();
			this.rdoSentResponseSentPlusMsg = new System.Windows.Forms.RadioButton();
			this.rdoSentResponseNone = new System.Windows.Forms.RadioButton();
			this.lblInputDebounce = new System.Windows.Forms.Label();
			this.lblDelayRetry = new System.Windows.Forms.Label();
			this.chkInvertTxDataLine = new System.Windows.Forms.CheckBox();
			this.cmbDelayRetry = new System.Windows.Forms.ComboBox();
			this.txtDebounce = new System.Windows.Forms.TextBox();
			this.lblBaud = new System.Windows.Forms.Label();
			this.pnlBaudRate = new System.Windows.Forms.Panel();
			this.rdoBaud1200 = new System.Windows.Forms.RadioButton();
			this.rdoBaud512 = new System.Windows.Forms.RadioButton();
			this.lblLowBattMessage = new System.Windows.Forms.Label();
			this.cmbLowBattMessage = new System.Windows.Forms.ComboBox();
			this.psdDs = new Galritro.PsdDs();
			this.grpSentResponse.SuspendLayout();
			this.pnlBaudRate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.psdDs)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(136, 314);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.OnBtnOk_Click);
			// 
			// txtFrequency
			// 
			this.txtFrequency.Location = new System.Drawing.Point(131, 114);
			this.txtFrequency.MaxLength = 9;
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new System.Drawing.Size(87, 20);
			this.txtFrequency.TabIndex = 4;
			this.txtFrequency.TextChanged += new System.EventHandler(this.OnTxtFrequency_TextChanged);
			// 
			// lblFrequency
			// 
			this.lblFrequency.AutoSize = true;
			this.lblFrequency.Location = new System.Drawing.Point(13, 117);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new System.Drawing.Size(60, 13);
			this.lblFrequency.TabIndex = 21;
			this.lblFrequency.Text = "Frequency:";
			// 
			// cmbChannelSpacing
			// 
			this.cmbChannelSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChannelSpacing.FormattingEnabled = true;
			this.cmbChannelSpacing.ItemHeight = 13;
			this.cmbChannelSpacing.Items.AddRange(new object[] {
            "5",
            "6.25",
            "10",
            "12.5"});
			this.cmbChannelSpacing.Location = new System.Drawing.Point(131, 140);
			this.cmbChannelSpacing.Name = "cmbChannelSpacing";
			this.cmbChannelSpacing.Size = new System.Drawing.Size(87, 21);
			this.cmbChannelSpacing.TabIndex = 5;
			this.cmbChannelSpacing.SelectedIndexChanged += new System.EventHandler(this.OnCmbChannelSpacing_SelectedIndexChanged);
			// 
			// lblChannelSpacing
			// 
			this.lblChannelSpacing.AutoSize = true;
			this.lblChannelSpacing.Location = new System.Drawing.Point(13, 143);
			this.lblChannelSpacing.Name = "lblChannelSpacing";
			this.lblChannelSpacing.Size = new System.Drawing.Size(91, 13);
			this.lblChannelSpacing.TabIndex = 21;
			this.lblChannelSpacing.Text = "Channel Spacing:";
			// 
			// txtSentResponse
			// 
			this.txtSentResponse.Enabled = false;
			this.txtSentResponse.Location = new System.Drawing.Point(7, 88);
			this.txtSentResponse.MaxLength = 15;
			this.txtSentResponse.Name = "txtSentResponse";
			this.txtSentResponse.Size = new System.Drawing.Size(189, 20);
			this.txtSentResponse.TabIndex = 4;
			this.txtSentResponse.Text = " Page Sent";
			// 
			// grpSentResponse
			// 
			this.grpSentResponse.Controls.Add(this.rdoSentResponseCustom);
			this.grpSentResponse.Controls.Add(this.rdoSentResponseSentPlusMsg);
			this.grpSentResponse.Controls.Add(this.rdoSentResponseNone);
			this.grpSentResponse.Controls.Add(this.txtSentResponse);
			this.grpSentResponse.Location = new System.Drawing.Point(15, 194);
			this.grpSentResponse.Name = "grpSentResponse";
			this.grpSentResponse.Size = new System.Drawing.Size(202, 114);
			this.grpSentResponse.TabIndex = 6;
			this.grpSentResponse.TabStop = false;
			this.grpSentResponse.Text = "Sent Response";
			// 
			// rdoSentResponseCustom
			// 
			this.rdoSentResponseCustom.AutoSize = true;
			this.rdoSentResponseCustom.Location = new System.Drawing.Point(7, 65);
			this.rdoSentResponseCustom.Name = "rdoSentResponseCustom";
			this.rdoSentResponseCustom.Size = new System.Drawing.Size(60, 17);
			this.rdoSentResponseCustom.TabIndex = 3;
			this.rdoSentResponseCustom.TabStop = true;
			this.rdoSentResponseCustom.Text = "Custom";
			this.rdoSentResponseCustom.UseVisualStyleBackColor = true;
			this.rdoSentResponseCustom.CheckedChanged += new System.EventHandler(this.rdoSentResponseCustom_CheckedChanged);
			// 
			// rdoSentResponseSentPlusMsg
			// 
			this.rdoSentResponseSentPlusMsg.AutoSize = true;
			this.rdoSentResponseSentPlusMsg.Location = new System.Drawing.Point(7, 42);
			this.rdoSentResponseSentPlusMsg.Name = "rdoSentResponseSentPlusMsg";
			this.rdoSentResponseSentPlusMsg.Size = new System.Drawing.Size(108, 17);
			this.rdoSentResponseSentPlusMsg.TabIndex = 2;
			this.rdoSentResponseSentPlusMsg.TabStop = true;
			this.rdoSentResponseSentPlusMsg.Text = "[Sent] + Message";
			this.rdoSentResponseSentPlusMsg.UseVisualStyleBackColor = true;
			this.rdoSentResponseSentPlusMsg.CheckedChanged += new System.EventHandler(this.rdoSentResponseSentPlusMsg_CheckedChanged);
			// 
			// rdoSentResponseNone
			// 
			this.rdoSentResponseNone.AutoSize = true;
			this.rdoSentResponseNone.Location = new System.Drawing.Point(7, 19);
			this.rdoSentResponseNone.Name = "rdoSentResponseNone";
			this.rdoSentResponseNone.Size = new System.Drawing.Size(51, 17);
			this.rdoSentResponseNone.TabIndex = 1;
			this.rdoSentResponseNone.TabStop = true;
			this.rdoSentResponseNone.Text = "None";
			this.rdoSentResponseNone.UseVisualStyleBackColor = true;
			this.rdoSentResponseNone.CheckedChanged += new System.EventHandler(this.rdoSentResponseNone_CheckedChanged);
			// 
			// lblInputDebounce
			// 
			this.lblInputDebounce.AutoSize = true;
			this.lblInputDebounce.Location = new System.Drawing.Point(12, 14);
			this.lblInputDebounce.Name = "lblInputDebounce";
			this.lblInputDebounce.Size = new System.Drawing.Size(93, 13);
			this.lblInputDebounce.TabIndex = 51;
			this.lblInputDebounce.Text = "Action Debounce:";
			// 
			// lblDelayRetry
			// 
			this.lblDelayRetry.AutoSize = true;
			this.lblDelayRetry.Location = new System.Drawing.Point(12, 63);
			this.lblDelayRetry.Name = "lblDelayRetry";
			this.lblDelayRetry.Size = new System.Drawing.Size(91, 13);
			this.lblDelayRetry.TabIndex = 52;
			this.lblDelayRetry.Text = "Resend Delay (s):";
			// 
			// chkInvertTxDataLine
			// 
			this.chkInvertTxDataLine.AutoSize = true;
			this.chkInvertTxDataLine.Location = new System.Drawing.Point(15, 88);
			this.chkInvertTxDataLine.Name = "chkInvertTxDataLine";
			this.chkInvertTxDataLine.Size = new System.Drawing.Size(94, 17);
			this.chkInvertTxDataLine.TabIndex = 3;
			this.chkInvertTxDataLine.Text = "Invert TX data";
			this.chkInvertTxDataLine.UseVisualStyleBackColor = true;
			// 
			// cmbDelayRetry
			// 
			this.cmbDelayRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDelayRetry.FormattingEnabled = true;
			this.cmbDelayRetry.Location = new System.Drawing.Point(131, 60);
			this.cmbDelayRetry.Name = "cmbDelayRetry";
			this.cmbDelayRetry.Size = new System.Drawing.Size(87, 21);
			this.cmbDelayRetry.TabIndex = 2;
			// 
			// txtDebounce
			// 
			this.txtDebounce.Location = new System.Drawing.Point(131, 11);
			this.txtDebounce.MaxLength = 4;
			this.txtDebounce.Name = "txtDebounce";
			this.txtDebounce.Size = new System.Drawing.Size(86, 20);
			this.txtDebounce.TabIndex = 1;
			this.txtDebounce.Validating += new System.ComponentModel.CancelEventHandler(this.txtDebounce_Validating);
			// 
			// lblBaud
			// 
			this.lblBaud.AutoSize = true;
			this.lblBaud.Location = new System.Drawing.Point(12, 39);
			this.lblBaud.Name = "lblBaud";
			this.lblBaud.Size = new System.Drawing.Size(61, 13);
			this.lblBaud.TabIndex = 54;
			this.lblBaud.Text = "Baud Rate:";
			// 
			// pnlBaudRate
			// 
			this.pnlBaudRate.Controls.Add(this.rdoBaud1200);
			this.pnlBaudRate.Controls.Add(this.rdoBaud512);
			this.pnlBaudRate.Location = new System.Drawing.Point(130, 37);
			this.pnlBaudRate.Name = "pnlBaudRate";
			this.pnlBaudRate.Size = new System.Drawing.Size(95, 16);
			this.pnlBaudRate.TabIndex = 53;
			// 
			// rdoBaud1200
			// 
			this.rdoBaud1200.AutoSize = true;
			this.rdoBaud1200.Location = new System.Drawing.Point(46, 0);
			this.rdoBaud1200.Name = "rdoBaud1200";
			this.rdoBaud1200.Size = new System.Drawing.Size(49, 17);
			this.rdoBaud1200.TabIndex = 2;
			this.rdoBaud1200.TabStop = true;
			this.rdoBaud1200.Text = "1200";
			this.rdoBaud1200.UseVisualStyleBackColor = true;
			// 
			// rdoBaud512
			// 
			this.rdoBaud512.AutoSize = true;
			this.rdoBaud512.Location = new System.Drawing.Point(0, 0);
			this.rdoBaud512.Name = "rdoBaud512";
			this.rdoBaud512.Size = new System.Drawing.Size(43, 17);
			this.rdoBaud512.TabIndex = 1;
			this.rdoBaud512.TabStop = true;
			this.rdoBaud512.Text = "512";
			this.rdoBaud512.UseVisualStyleBackColor = true;
			// 
			// lblLowBattMessage
			// 
			this.lblLowBattMessage.AutoSize = true;
			this.lblLowBattMessage.Location = new System.Drawing.Point(13, 170);
			this.lblLowBattMessage.Name = "lblLowBattMessage";
			this.lblLowBattMessage.Size = new System.Drawing.Size(98, 13);
			this.lblLowBattMessage.TabIndex = 55;
			this.lblLowBattMessage.Text = "Low Batt Message:";
			// 
			// cmbLowBattMessage
			// 
			this.cmbLowBattMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLowBattMessage.FormattingEnabled = true;
			this.cmbLowBattMessage.Items.AddRange(new object[] {
            "Disabled",
            "Action Msg 1",
            "Action Msg 2",
            "Action Msg 3",
            "Action Msg 4",
            "Action Msg 5",
            "Action Msg 6",
            "Action Msg 7",
            "Action Msg 8"});
			this.cmbLowBattMessage.Location = new System.Drawing.Point(130, 167);
			this.cmbLowBattMessage.Name = "cmbLowBattMessage";
			this.cmbLowBattMessage.Size = new System.Drawing.Size(88, 21);
			this.cmbLowBattMessage.TabIndex = 56;
			// 
			// psdDs
			// 
			this.psdDs.DataSetName = "PsdDs";
			this.psdDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// GeneralSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 344);
			this.Controls.Add(this.cmbLowBattMessage);
			this.Controls.Add(this.lblLowBattMessage);
			this.Controls.Add(this.lblBaud);
			this.Controls.Add(this.pnlBaudRate);
			this.Controls.Add(this.txtDebounce);
			this.Controls.Add(this.lblInputDebounce);
			this.Controls.Add(this.lblDelayRetry);
			this.Controls.Add(this.chkInvertTxDataLine);
			this.Controls.Add(this.cmbDelayRetry);
			this.Controls.Add(this.grpSentResponse);
			this.Controls.Add(this.cmbChannelSpacing);
			this.Controls.Add(this.txtFrequency);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblChannelSpacing);
			this.Controls.Add(this.lblFrequency);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GeneralSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "General Settings";
			this.Load += new System.EventHandler(this.GeneralSettingsForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GeneralSettingsForm_FormClosed);
			this.grpSentResponse.ResumeLayout(false);
			this.grpSentResponse.PerformLayout();
			this.pnlBaudRate.ResumeLayout(false);
			this.pnlBaudRate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.psdDs)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtFrequency;
		private System.Windows.Forms.Label lblFrequency;
		private System.Windows.Forms.ComboBox cmbChannelSpacing;
		private System.Windows.Forms.Label lblChannelSpacing;
		private System.Windows.Forms.Label lblInputDebounce;
		private System.Windows.Forms.Label lblDelayRetry;
		private System.Windows.Forms.CheckBox chkInvertTxDataLine;
		private System.Windows.Forms.ComboBox cmbDelayRetry;
		private PsdDs psdDs;
		private System.Windows.Forms.TextBox txtSentResponse;
		private System.Windows.Forms.GroupBox grpSentResponse;
		private System.Windows.Forms.RadioButton rdoSentResponseCustom;
		private System.Windows.Forms.RadioButton rdoSentResponseSentPlusMsg;
		private System.Windows.Forms.RadioButton rdoSentResponseNone;
		private System.Windows.Forms.TextBox txtDebounce;
		private System.Windows.Forms.Label lblBaud;
		private System.Windows.Forms.Panel pnlBaudRate;
		private System.Windows.Forms.RadioButton rdoBaud1200;
		private System.Windows.Forms.RadioButton rdoBaud512;
		private System.Windows.Forms.Label lblLowBattMessage;
		private System.Windows.Forms.ComboBox cmbLowBattMessage;
	}
}
