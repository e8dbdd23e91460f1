/*
 * Tests the Options > General dialog, which edits the single row of psdDs.General. Edit opens a
 * MainForm, lets Ui.Modal hand the dialog to a callback and, once the dialog is gone, returns the
 * row so the caller can check whether the edits stuck. Set types into a box and validates it, as
 * leaving the box would, and Ok presses btnOk. Closing without OK must leave the row at its
 * defaults, such as a frequency of 440.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class GeneralTests
    {
        /// <summary>Opens Options > General and hands the dialog to edit.</summary>
        private static PsdDs.GeneralRow Edit(Action<Form> edit)
        {
            using (MainForm form = Ui.Open())
            {
                Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "mnuGeneral").PerformClick(), edit);
                // Read only after the dialog has closed, so it holds just what OK committed.
                return Ui.Field<PsdDs>(form, "psdDs").General[0];
            }
        }

        private static void Set(Form dialog, string name, string text)
        {
            Ui.Find(dialog, name).Text = text;
            // Validation runs here, as focus leaving the box would trigger it, so the colour
            // checks that follow see its result.
            dialog.ValidateChildren();
        }

        private static void Ok(Form dialog)
        {
            ((Button)Ui.Find(dialog, "btnOk")).PerformClick();
        }

        [Fact]
        public void OkKeepsAValidFrequency()
        {
            PsdDs.GeneralRow general = Edit(dialog =>
            {
                // This value is accepted with no unit connected, so it must lie within the form's
                // own default limits and spacing.
                Set(dialog, "txtFrequency", "450.0125");
                Set(dialog, "txtDebounce", "7.5");
                ((RadioButton)Ui.Find(dialog, "rdoBaud1200")).Checked = true;
                Ok(dialog);
            });
            Assert.Equal(450.0125, general.Frequency);
            Assert.Equal(7.5, general.Debounce);
            Assert.True(general.BaudRate1200);
        }

        [Fact]
        public void OkRefusesAFrequencyOutsideTheLimitsOrOffTheSpacing()
        {
            PsdDs.GeneralRow general = Edit(dialog =>
            {
                // Each of these must turn the box red and leave the dialog open after OK is
                // pressed.
                foreach (string invalid in new[] { "500", "426.9875", "450.013", "abc" })
                {
                    Set(dialog, "txtFrequency", invalid);
                    Assert.Equal(Color.Red, Ui.Find(dialog, "txtFrequency").ForeColor);
                    Ok(dialog);
                    Assert.True(dialog.Visible);
                }
                ComboBox spacing = (ComboBox)Ui.Find(dialog, "cmbChannelSpacing");
                // 450.01 passes with the spacing value 1000 but fails with 2500, so changing the
                // spacing alone revalidates the frequency already in the box.
                Set(dialog, "txtFrequency", "450.01");
                spacing.SelectedValue = 1000L;
                Assert.NotEqual(Color.Red, Ui.Find(dialog, "txtFrequency").ForeColor);
                spacing.SelectedValue = 2500L;
                Assert.Equal(Color.Red, Ui.Find(dialog, "txtFrequency").ForeColor);
                // Closed without OK, so the expected 440 below is the row's unchanged default.
                dialog.Close();
            });
            Assert.Equal(440d, general.Frequency);
        }

        [Fact]
        public void ClosingWithoutOkRejectsTheEdits()
        {
            PsdDs.GeneralRow general = Edit(dialog =>
            {
                Set(dialog, "txtFrequency", "450.0125");
                ((RadioButton)Ui.Find(dialog, "rdoSentResponseNone")).Checked = true;
                dialog.Close();
            });
            Assert.Equal(440d, general.Frequency);
            // The None choice is discarded as well, and the row keeps its default text.
            Assert.Equal("Undefined response.", general.SentResponse);
        }

        [Fact]
        public void SentResponseChoicesStoreTheirCodeOrTheCustomText()
        {
            Assert.Equal("0", Edit(dialog =>
            {
                ((RadioButton)Ui.Find(dialog, "rdoSentResponseNone")).Checked = true;
                Ok(dialog);
            }).SentResponse);
            Assert.Equal("1", Edit(dialog =>
            {
                ((RadioButton)Ui.Find(dialog, "rdoSentResponseSentPlusMsg")).Checked = true;
                Ok(dialog);
            }).SentResponse);
            // Ticking None and then Custom checks that switching to Custom stores the typed text,
            // not the earlier choice's code.
            Assert.Equal("PAGE SENT", Edit(dialog =>
            {
                ((RadioButton)Ui.Find(dialog, "rdoSentResponseNone")).Checked = true;
                ((RadioButton)Ui.Find(dialog, "rdoSentResponseCustom")).Checked = true;
                Ui.Find(dialog, "txtSentResponse").Text = "PAGE SENT";
                Ok(dialog);
            }).SentResponse);
        }
    }
}
