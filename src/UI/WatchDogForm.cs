/*
 * Edits the watchdog record in a dataset passed in by the caller. On load the controls are bound
 * to the WatchDog table, the PagerType lookup and the General table's WatchDogFreq column. Each
 * edit of the timeout text recolours it red or black, and the OK check reads that colour instead
 * of parsing again. OK also checks the numeric message and the code field, then accepts dataset
 * changes and closes.
 */
using Galritro.UI;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Galritro.UI
{
    public partial class WatchDogForm : Form
    {
        #region Fields

        /// <summary>
        /// Owned by the caller. AcceptChanges on it commits pending changes in every table, not
        /// just the watchdog row.
        /// </summary>
        private readonly PsdDs _psdDs;

        private ErrorProvider _ep;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Binding waits for Load, so the dataset only needs to be filled before the form is shown.
        /// </summary>
        public WatchDogForm(PsdDs psdDs)
        {
            _psdDs = psdDs;
            _ep = new ErrorProvider();
            InitializeComponent();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// When validation fails the form stays open with its error icons showing.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (FieldsValidated())
            {
                _psdDs.AcceptChanges();
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// Failures collect in ret so that several errors show at once. A numeric message mismatch,
        /// however, returns at once and skips the code check.
        /// </summary>
        private bool FieldsValidated()
        {
            bool ret = true;

            if (!IsWdogValid())
            {
                ret = false;
            }

            Regex r = new Regex(Globals.NumericPagerRangeRegEx);

            if (cmbLowPagerType.Text.Equals("Numeric"))
            {
                if (!r.IsMatch(txtLowMessage.Text))
                {
                    Helpers.ShowMsg(StringLiterals.NumericPagerError);
                    return false;
                }
            }
            if (MainForm.FieldError(txtRicCode))
            {
                _ep.SetError(txtRicCode, StringLiterals.ValRicCode);
                ret = false;
            }
            else
                _ep.SetError(txtRicCode, String.Empty);

            return ret;
        }


        private void TxtRicCodeOnTextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            Helpers.ValidateRicCode(tb, e);
        }

        private void TxtRicCodeValidating(object sender, CancelEventArgs e)
        {
            TextBox box = sender as TextBox;
            MainForm.PadTbRic(box);
        }

        private void WatchDogFormLoad(object sender, EventArgs e)
        {
            BindControls();
        }

        /// <summary>
        /// TryParse fails on empty or non-numeric text, which turns it red. Zero bypasses the range
        /// check: "0" is black, "0.05" is red and "720" is black.
        /// </summary>
        private void TxtWdogTimeout_TextChanged(object sender, EventArgs e)
        {
            double d = -1;
            TextBox tb = sender as TextBox;
            bool ret = double.TryParse(tb.Text, out d);
            if (ret)
            {
                if (d != 0)
                {
                    if (d > Globals.MaxWdogTimeout || d < Globals.MinWdogTimeout) ret = false;
                }
                if (ret)
                {
                    tb.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    tb.ForeColor = System.Drawing.Color.Red;
                }
            }
            else tb.ForeColor = System.Drawing.Color.Red;
        }

        private bool IsWdogValid()
        {
            bool ret;
            // Depends on TxtWdogTimeout_TextChanged having run for the current text. Any colour
            // other than red counts as valid.
            if (txtWdogTimeout.ForeColor == System.Drawing.Color.Red)
            {
                string s = StringLiterals.ValValidValues + " 0, " + Globals.MinWdogTimeout + " " + StringLiterals.ValTo + " " + Globals.MaxWdogTimeout;
                _ep.SetError(txtWdogTimeout, s);
                ret = false;
            }
            else
            {
                _ep.SetError(txtWdogTimeout, String.Empty);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Rounds to one decimal, so "12.34" becomes "12.3". Setting Text raises TextChanged again,
        /// which recolours the box from the rounded value.
        /// </summary>
        private void TxtWdogTimeout_Validating(object sender, CancelEventArgs e)
        {
            double d;
            if (double.TryParse(txtWdogTimeout.Text, out d))
                txtWdogTimeout.Text = string.Format("{0:0.0}", d);
        }
        #endregion Events
        private void BindControls()
        {
            bindingSource.DataSource = _psdDs.Tables[Globals.WatchDogDbTableName];
            // The lookup source and its members are set before SelectedValue is bound so the bound
            // Id can be matched to an item.
            cmbLowPagerType.DataSource = _psdDs.PagerType;
            cmbLowPagerType.DisplayMember = PagerTypeColumns.Type.ToString();
            cmbLowPagerType.ValueMember = PagerTypeColumns.Id.ToString();
            cmbLowPagerType.DataBindings.Add("SelectedValue", bindingSource, InputColumns.PagerTypeFk.ToString(), true);
            // Only the beep level pushes to the row on every change. The other bindings use the
            // default update mode.
            nudLowBeepLevel.DataBindings.Add("Value", bindingSource, InputColumns.BeepLevel.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            txtRicCode.DataBindings.Add("Text", bindingSource, InputColumns.RicCode.ToString(), true);
            txtLowMessage.DataBindings.Add("Text", bindingSource, InputColumns.Message.ToString(), true);
            // Bound to the General table, not the WatchDog binding source.
            txtWdogTimeout.DataBindings.Add("Text", _psdDs.General, GeneralColumns.WatchDogFreq.ToString(), true);
        }

        private void OnTxtLowMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key press in the multiline message box is passed to Helpers.ReplaceChar with Cr
            // and a space.
            Helpers.ReplaceChar(e, Globals.Cr, ' ');
        }
    }
}
