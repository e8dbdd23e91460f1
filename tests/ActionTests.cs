/*
 * Exercises the action editor on MainForm, where the cmbInput combo chooses which row of
 * psdDs.Input the txtLow*, chkLow* and nudLow* controls show and edit. The tests write either the
 * data set or a control, pump messages so the bindings catch up, and then check the other side.
 * They also cover RIC code validation, the send-while-held rule that pins the transmission count,
 * and Enter becoming a space in the message box.
 */
using System.Drawing;
using System;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class ActionTests
    {
        [Fact]
        public void ChoosingAnActionShowsItsRow()
        {
            using (MainForm form = Ui.Open())
            {
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                // Changed in the data set rather than in the controls, so the controls must pick
                // it up through the binding once row 1 is chosen.
                ds.Input[1].Message = "SECOND";
                ds.Input[1].SendWhileHeld = true;
                Ui.Field<ComboBox>(form, "cmbInput").SelectedIndex = 1;
                // Pump(() => true) runs a single DoEvents pass, letting queued selection and
                // binding messages run before the asserts.
                Ui.Pump(() => true);
                Assert.Equal("SECOND", Ui.Field<TextBox>(form, "txtLowMessage").Text);
                Assert.True(Ui.Field<CheckBox>(form, "chkLowSendWhileHeld").Checked);
                // Set by code, as Read and Load do, the held action's count is still fixed.
                NumericUpDown count = Ui.Field<NumericUpDown>(form, "nudLowTransmissionCount");
                Assert.False(count.Enabled);
                // Moving to row 0, whose send-while-held is false, re-enables the count, so the
                // enabled state follows the shown row.
                Ui.Field<ComboBox>(form, "cmbInput").SelectedIndex = 0;
                Ui.Pump(() => true);
                Assert.True(count.Enabled);
                Ui.Field<ComboBox>(form, "cmbInput").SelectedIndex = 1;

                // Row 1 is shown again, so ticking Enabled must write to Input[1] and leave
                // Input[0] as it was.
                Ui.Field<CheckBox>(form, "chkLowEnabled").Checked = true;
                Assert.True(ds.Input[1].Enabled);
                Assert.False(ds.Input[0].Enabled);
            }
        }

        [Fact]
        public void InvalidRicIsRedAndBlocksLeavingTheField()
        {
            using (MainForm form = Ui.Open())
            {
                TextBox ric = Ui.Field<TextBox>(form, "txtLowRicCode");
                // Each of these strings must turn the text red and make ValidateChildren fail,
                // which is what keeps focus from leaving the field.
                foreach (string invalid in new[] { "2007665", "12AB", "0000003" })
                {
                    ric.Text = invalid;
                    Assert.Equal(Color.Red, ric.ForeColor);
                    Assert.False(form.ValidateChildren());
                }
                // A short code is accepted and padded on validation with leading zeros to seven
                // digits: "123" becomes "0000123", both in the box and in Input[0].
                ric.Text = "123";
                Assert.NotEqual(Color.Red, ric.ForeColor);
                Assert.True(form.ValidateChildren());
                Assert.Equal("0000123", ric.Text);
                Assert.Equal("0000123", Ui.Field<PsdDs>(form, "psdDs").Input[0].RicCode);
            }
        }

        [Fact]
        public void SendWhileHeldFixesTheCountAtOne()
        {
            using (MainForm form = Ui.Open())
            {
                NumericUpDown count = Ui.Field<NumericUpDown>(form, "nudLowTransmissionCount");
                // The count is set above 1 first, so the drop to 1 shows that ticking the box
                // resets it, rather than the count already being 1.
                count.Value = 3;
                // A click, as the user ticks it.
                Ui.Raise(Ui.Field<CheckBox>(form, "chkLowSendWhileHeld"), "OnClick", EventArgs.Empty);
                Assert.Equal(1, count.Value);
                Assert.False(count.Enabled);
                // A second click unticks the box, which frees the count again.
                Ui.Raise(Ui.Field<CheckBox>(form, "chkLowSendWhileHeld"), "OnClick", EventArgs.Empty);
                Assert.True(count.Enabled);
            }
        }

        [Fact]
        public void EnterInAMessageBecomesASpace()
        {
            using (MainForm form = Ui.Open())
            {
                // Carriage return is the character Enter produces in KeyPress. The handler
                // rewrites KeyChar in place, so the same args object is checked afterwards.
                KeyPressEventArgs enter = new KeyPressEventArgs('\r');
                Ui.Raise(Ui.Field<TextBox>(form, "txtLowMessage"), "OnKeyPress", enter);
                Assert.Equal(' ', enter.KeyChar);
            }
        }
    }
}
