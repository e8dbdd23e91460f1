/*
 * Edits the first row of the shared dataset's General table. Most controls are bound to it, while
 * the baud rate and custom sent text are copied in on load and written back on Ok. Load fills the
 * combo items and radio states before binding. Each frequency edit is checked against its range
 * and the channel spacing, and the text turns red when it fails; Ok commits only when it is not
 * red. Any close rejects all uncommitted changes in the dataset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro {
	public partial class GeneralSettingsForm : Form {
		private ErrorProvider _ep;

		public GeneralSettingsForm(PsdDs psdDs) {
			InitializeComponent();
			// Replaces the designer-created dataset, so the bindings and handlers act on the
			// caller's data.
			this.psdDs = psdDs;
			_ep = new ErrorProvider();
		}



		private void GeneralSettingsForm_Load(object sender, EventArgs e) {
			Text = StringLiterals.GeneralFormName;
			// Runs before BindControls so the SelectedIndex bindings have items to select.
			InitControls();
			BindControls();
		}

		private void BindControls() {
			txtDebounce.DataBindings.Add(new Binding("Text", psdDs.General,
				GeneralColumns.Debounce.ToString(), true));
			txtDebounce.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged;

			chkInvertTxDataLine.DataBindings.Add(new Binding("Checked", psdDs.General,
				GeneralColumns.InvertTxData.ToString(), true));
			chkInvertTxDataLine.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged;

			// Index 0 is the Batched entry and index n is the number n, because the list starts at
			// 1.
			cmbDelayRetry.DataBindings.Add(new Binding("SelectedIndex", psdDs.General,
				GeneralColumns.DelayRetry.ToString(), true));
			cmbDelayRetry.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged;

			txtFrequency.DataBindings.Add(new Binding("Text", psdDs.General,
				GeneralColumns.Frequency.ToString(), true));
			txtFrequency.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged;

			// IsFreqValid casts the selected Id value to Int64 and uses it as its divisor.
			cmbChannelSpacing.DataSource = psdDs.ChannelSpacing;
			cmbChannelSpacing.DisplayMember = ChannelSpacingColumns.Spacing.ToString();
			cmbChannelSpacing.ValueMember = ChannelSpacingColumns.Id.ToString();
			cmbChannelSpacing.DataBindings.Add(new Binding("SelectedValue",
				psdDs.General, GeneralColumns.ChannelSpacingFk.ToString(), true));
			cmbChannelSpacing.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged;

			// Index 0 is Disabled, and indexes 1 to 8 are the eight action messages.
			cmbLowBattMessage.DataBindings.Add(new Binding("SelectedIndex",
				psdDs.General, GeneralColumns.LowBattAction.ToString(), true));
			cmbLowBattMessage.DataBindings.DefaultDataSourceUpdateMode =
				DataSourceUpdateMode.OnPropertyChanged; 
		}

		private void InitControls() {
			cmbDelayRetry.Items.Add(StringLiterals.Batched);
			PopulateCmb(Globals.MaxDelayRetry, cmbDelayRetry);
			// Baud rate and sent response are unbound, and this needs at least one General row.
			SetRdoBaudState(psdDs.General[0].BaudRate1200);
			SetSentResponse();
		}

		private void SetRdoBaudState(bool is1200) {
			rdoBaud512.Checked = !is1200;
			rdoBaud1200.Checked = is1200;
		}

		/// <summary>
		/// "0" and "1" pick the fixed options, and any other string counts as custom text. Checking
		/// a radio runs its CheckedChanged handler.
		/// </summary>
		private void SetSentResponse() {
			string sent = psdDs.General[0].SentResponse;
			switch (sent) {
				case "0":
					rdoSentResponseNone.Checked = true;
					break;
				case "1":
					rdoSentResponseSentPlusMsg.Checked = true;
					break;
				default:
					txtSentResponse.Enabled = true;
					txtSentResponse.Text = sent;
					rdoSentResponseCustom.Checked = true;
					break;
					
			}
		}

		public static void PopulateCmbByFactor(int total,
			int factor, ComboBox cmb) {

			// Adds total items; total 3 with factor 5 gives 5, 10, 15.
			for (int i = 1; i < total + 1; i++) {
				int x = i * factor;
				cmb.Items.Add(x);
			}
		}

		public static void PopulateCmb(int total, ComboBox cmb) {
			PopulateCmb( total, 1, cmb);
		}

		public static void PopulateCmb(int total, int start, ComboBox cmb) {
			// Inclusive of start and total; adds nothing when start exceeds total.
			for (int i = start; i < total + 1; i++)
				cmb.Items.Add(i);
		}

		private void GeneralSettingsForm_FormClosed(object sender,
			FormClosedEventArgs e) {

			// Also runs after Ok, but AcceptChanges has already committed, so nothing is reverted
			// then.
			psdDs.RejectChanges();
		}


		private void OnBtnOk_Click(object sender, EventArgs e) {
			if (FieldsValidated()) {
				// Custom text is unbound, and the other two choices were already stored by their
				// radio handlers.
				if (rdoSentResponseCustom.Checked)
					psdDs.General[0].SentResponse = txtSentResponse.Text;
				psdDs.General[0].BaudRate1200 = rdoBaud1200.Checked;
				psdDs.AcceptChanges();
				Close();
				Dispose();
			}
		}

		private void ClearError() {
			_ep.Clear();
		}

		private bool IsFreqValid(double freq) {
			try {
				Int64 intFreq;
				// Scales to whole units of 1e-5 and checks divisibility; with divisor 250,
				// 150.0125 gives 15001250, which leaves no remainder and is valid.
				freq = freq * 100000;
				intFreq = Convert.ToInt64(freq);

				Int64 spacing = (Int64)cmbChannelSpacing.SelectedValue;
				return intFreq % spacing == 0;
			}
			catch (InvalidCastException) { return true; }
			catch (NullReferenceException) { return true; }
			catch (OverflowException) { return false; }
		}

		private bool FieldsValidated() {
			string msgFreq = StringLiterals.ValValidValues + " " +
				FirmwareDefaultSettings.FreqMin + " " +
				StringLiterals.ValTo + " " +
				FirmwareDefaultSettings.FreqMax + ", " +
				StringLiterals.ValFreq;


			if (!IsFieldValid(txtFrequency, msgFreq))
				return false;
			return true;
		}

		private bool IsFieldValid(TextBox tb, string errMsg) {
			bool isOk;

			// Red text, set by the TextChanged handler, is the only sign of invalid input.
			if (tb.ForeColor == Color.Red) {
				_ep.SetError(tb, errMsg);
				isOk = false;
			}
			else {
				_ep.SetError(tb, string.Empty);
				isOk = true;
			}

			return isOk;
		}


		// Events

		private void OnTxtFrequency_TextChanged(object sender, EventArgs e) {
			TextBox tb = sender as TextBox;
			double freq = -1;
			bool isOk = double.TryParse(tb.Text, out freq);
			if (isOk) {
				if (freq > FirmwareDefaultSettings.FreqMax ||
					freq < FirmwareDefaultSettings.FreqMin) isOk = false;
			}
			if (isOk) isOk = IsFreqValid(freq);
			// The error icon is cleared here when the value is valid, but only Ok sets it.
			if (isOk)
				_ep.SetError(tb, string.Empty);

			txtFrequency.ForeColor = (isOk ? Color.Black : Color.Red);
		}

		private void OnCmbChannelSpacing_SelectedIndexChanged(object sender,
			EventArgs e) {

			// Changing the spacing rechecks the current frequency.
			OnTxtFrequency_TextChanged(txtFrequency, EventArgs.Empty);
		}

		private void rdoSentResponseNone_CheckedChanged(object sender, EventArgs e) {
			this.txtSentResponse.Enabled = false;
			psdDs.General[0].SentResponse = "0";
		}

		private void rdoSentResponseSentPlusMsg_CheckedChanged(object sender, EventArgs e) {
			this.txtSentResponse.Enabled = false;
			psdDs.General[0].SentResponse = "1";
		}

		private void rdoSentResponseCustom_CheckedChanged(object sender, EventArgs e) {
			this.txtSentResponse.Enabled = true;
		}

		private void txtDebounce_Validating(object sender, CancelEventArgs e) {
			double debounce;

			bool isDouble = double.TryParse(txtDebounce.Text, out debounce);
			if (!isDouble) {
				e.Cancel = true;
			} else {
				// Values outside 0 to 80 cancel, but the text is still rounded to one decimal, so
				// 12.25 becomes 12.2 by round-half-even.
				isDouble = (debounce > 80 || debounce < 0);
				if(isDouble) e.Cancel = true;
				txtDebounce.Text = Math.Round(debounce, 1, MidpointRounding.ToEven).ToString();
			}
		}

	
	}
}
