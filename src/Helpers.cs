/*
 * Static helpers for a Windows Forms app: they load the XML file about.sal from the working
 * directory, show message boxes under one fixed caption, compare version strings, and colour RIC
 * text boxes red when the text won't parse or falls in a reserved range, with ValidateRicCode
 * calling IsInvalidRic for the range rules.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace Galritro {
    internal static class Helpers {
        public static string GetAboutFilePath() {
            // The path follows the process's current working directory, which is not necessarily
            // the executable's folder.
            return Directory.GetCurrentDirectory() + "\\about.sal";
        }


        public static bool IsAlphaNumeric(string strToCheck) {
            // Any single character outside ASCII letters and digits fails the check, so an empty
            // string passes.
            Regex objAlphaPattern = new Regex("[^a-zA-Z0-9]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        public static XmlNode GetAboutSettings() {
            XmlDataDocument xmlFile = new XmlDataDocument();
            xmlFile.XmlResolver = null;
            xmlFile.Load(GetAboutFilePath());
            // If the file has an XML declaration, FirstChild is that declaration rather than the
            // root element.
            return xmlFile.FirstChild;
        }

        public static void ReplaceChar(KeyPressEventArgs e, char oldChar, char newChar) {
            if (e.KeyChar == oldChar) {
                e.KeyChar = newChar;
            }
        }



        public static void ShowMsg(string message) {
            ShowMsg(message, MessageBoxIcon.Error);
        }


        public static void ShowMsg(string message, MessageBoxIcon icon) {
            MessageBox.Show(message, "Galritro 11-85SE PSD", MessageBoxButtons.OK, icon);
        }

        public static bool IsFileVersionCompatible(string fileVersion, string psdVersion) {
            try {
                // Only characters 0 and 2 are compared, so "1.4" matches "1.7". Strings shorter
                // than three characters, or null, throw and are treated as incompatible.
                if (!fileVersion[0].Equals(psdVersion[0]))
                    return false;

                return fileVersion[2].Equals(psdVersion[2]);
            }
            catch (Exception) {
                return false;
            }
        }

        public static bool IsInvalidRic(int ric) {
            if (ric >= Globals.MaxRic)             //2097151-7
                return true;

            if (ric <= 7)       //local address, and zero or below
                return true;

            if (ric >= 2007664 && ric <= 2007671)       //allcall
                return true;

            if (ric >= 2045056 && ric <= 2045063)       //defcall
                return true;

            return false;
        }

        public static void ValidateRicCode(TextBox tb, EventArgs e) {
            int ric;

            if (int.TryParse(tb.Text, out ric)) {
                // Resetting to black first clears the red from an earlier invalid entry.
                tb.ForeColor = System.Drawing.Color.Black;

                if (Helpers.IsInvalidRic(ric)) {
                    tb.ForeColor = System.Drawing.Color.Red;
                }
            }
            else {
                tb.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
