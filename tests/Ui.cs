using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galritro.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: opens MainForm as Program.Main does, pumps
    /// its messages, reaches its controls and answers its modal windows.
    /// </summary>
    internal static class Ui
    {
        public static MainForm Open()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            MainForm form = new MainForm();
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        /// <summary>The program's settings (Properties.Settings.Default).</summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get
            {
                return (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                    .GetType("Galritro.Properties.Settings").GetProperty("Default").GetValue(null);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(owner);
        }

        /// <summary>Pumps messages until the condition holds; fails after the given time.</summary>
        public static void Pump(Func<bool> until, int timeoutMs = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>Presses a button and answers what it shows until it is enabled again.</summary>
        public static List<string> Press(Button button, int timeoutMs = 10000)
        {
            return Modal(() =>
            {
                button.PerformClick();
                Pump(() => button.Enabled, timeoutMs);
            });
        }

        /// <summary>
        /// Runs the action while each modal window it opens is answered: a message box is
        /// closed and its text returned, a file dialog is given fileName, any other window is
        /// handed to dialog.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> dialog = null, string fileName = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            Stopwatch sw = Stopwatch.StartNew();
            // Mono fires no timer while its own Tick runs, so message boxes that a dialog's
            // answer opens get a timer of their own.
            System.Windows.Forms.Timer[] timers = new System.Windows.Forms.Timer[2];
            for (int i = 0; i < 2; i++)
            {
                bool boxes = i == 0;
                timers[i] = new System.Windows.Forms.Timer { Interval = 50 };
                timers[i].Tick += delegate
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (f is MainForm || !f.Visible || boxes != (f.GetType().Name == "MessageBoxForm"))
                            continue;
                        // A window left open by a failed answer, or for too long, is disposed so
                        // that no test waits for ever.
                        if (failure != null || sw.ElapsedMilliseconds > 30000)
                            f.Dispose();
                        else if (seen.Add(f))
                        {
                            try
                            {
                                if (boxes)
                                {
                                    messages.Add(Field<string>(f, "msgbox_text"));
                                    f.Close();
                                }
                                else if (f.GetType().Name == "DialogForm")
                                    AnswerFileDialog(f, fileName);
                                else
                                    dialog(f);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                            }
                        }
                    }
                };
                timers[i].Start();
            }
            try
            {
                action();
            }
            finally
            {
                timers[0].Dispose();
                timers[1].Dispose();
            }
            if (failure != null)
                throw new Exception("answering a window failed", failure);
            return messages;
        }

        private static void AnswerFileDialog(Form f, string fileName)
        {
            foreach (Control c in f.Controls)
            {
                if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = fileName;
            }
            foreach (Control c in f.Controls)
            {
                if (c is Button && (c.Text == "Open" || c.Text == "Save"))
                {
                    ((Button)c).PerformClick();
                    return;
                }
            }
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        /// <summary>Raises a control's event as the user's input does, e.g. OnClick.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }
    }

    /// <summary>The stand-in PSD unit (stubs/psd_device.py) on a pseudo-terminal.</summary>
    internal sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyUSB-PSDTEST";
        private readonly Process _process;
        public readonly List<string> Received = new List<string>();

        public Device(string serial = "11-85-0000SE V1.30", string limits = "427.0000,475.0000")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "-u " + Path.Combine(dir, "stubs", "psd_device.py") + " " + Port + " --serial \"" + serial + "\" --limits " + limits)
            { UseShellExecute = false, RedirectStandardOutput = true };
            _process = Process.Start(psi);
            Assert.StartsWith("READY", _process.StandardOutput.ReadLine());
            new Thread(() =>
            {
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null)
                    lock (Received) Received.Add(line.Substring(3));
            }) { IsBackground = true }.Start();
        }

        /// <summary>Sends one line to the unit as another program on its port would.</summary>
        public string Send(string line)
        {
            using (FileStream port = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line + "\r");
                port.Write(bytes, 0, bytes.Length);
                port.Flush();
                string reply = "";
                int b;
                while ((b = port.ReadByte()) != '\r')
                    reply += (char)b;
                return reply;
            }
        }

        /// <summary>Stops the unit answering, as a unit that is switched off.</summary>
        public void Pause()
        {
            Process.Start("kill", "-STOP " + _process.Id).WaitForExit();
        }

        public bool HasReceived(string line)
        {
            lock (Received) return Received.Contains(line);
        }

        public void Dispose()
        {
            // Continued if paused, then ended by SIGTERM so that it removes its port's link.
            Process.Start("kill", "-CONT " + _process.Id).WaitForExit();
            Process.Start("kill", _process.Id.ToString()).WaitForExit();
            _process.WaitForExit(5000);
        }
    }
}
