/*
 * Checks the Help > About dialog against two sources of text. With an empty working directory it
 * shows the designer's text and no logo; once about.sal and logo.sal exist there, it shows the
 * file's values and points its picture at logo.sal. About opens a fresh MainForm, answers the
 * modal dialog through Ui.Modal, and reads the labels inside the answer callback, because the
 * dialog is closed before Ui.Modal returns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class AboutTests
    {
        /// <summary>Opens Help > About and returns its product name and first address line.</summary>
        private static string[] About(out string logo)
        {
            // Filled by the Ui.Modal callback, which runs on a timer tick while the dialog is
            // open. Both stay null if the dialog never appears.
            string[] shown = null;
            string image = null;
            using (MainForm form = Ui.Open())
            {
                Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick(), dialog =>
                {
                    shown = new[] { Ui.Find(dialog, "lblProductName").Text, Ui.Find(dialog, "lblAddy1").Text };
                    image = ((PictureBox)Ui.Find(dialog, "pcbLogo")).ImageLocation;
                    ((Button)Ui.Find(dialog, "btnClose")).PerformClick();
                });
            }
            logo = image;
            return shown;
        }

        [Fact]
        public void AboutShowsTheDesignerTextOrTheAboutFile()
        {
            string saved = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The working directory is switched to an empty random folder, so only files this test
            // writes can be found. The finally block restores it for the tests that run after.
            Environment.CurrentDirectory = dir;
            try
            {
                string logo;
                Assert.Equal(new[] { "Galritro 11-85SE PSD", "Example Vendor Corp." }, About(out logo));
                Assert.Null(logo);

                // Each element holds its own name plus " text", so a mix-up in which field feeds
                // which label shows in the assertion.
                string[] names = { "ProductName", "CompanyName", "Address1", "Address2", "Address3",
                    "Address4", "Address5", "Data1", "Data2", "Data3" };
                string xml = "<About>";
                foreach (string name in names)
                    xml += "<" + name + ">" + name + " text</" + name + ">";
                File.WriteAllText(Path.Combine(dir, "about.sal"), xml + "</About>");
                // A 1x1 PNG is enough, since the assertion below checks only the picture's
                // ImageLocation.
                using (Bitmap image = new Bitmap(1, 1))
                    image.Save(Path.Combine(dir, "logo.sal"), ImageFormat.Png);
                Assert.Equal(new[] { "ProductName text", "Address1 text" }, About(out logo));
                Assert.Equal(dir + "\\logo.sal", logo);
            }
            finally
            {
                Environment.CurrentDirectory = saved;
            }
        }
    }
}
