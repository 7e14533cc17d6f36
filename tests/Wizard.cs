/*
 * Opens WiWizForm after pointing process environment variables at per-test temp files and at a
 * ComSpec path relative to the test output folder, so the constructor must finish before any other
 * member is used. Tests reach controls by name, click them or call their protected On methods by
 * reflection, and read the settings file back through Printer(). These variables are process-wide,
 * so the assembly attribute runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalnoTo.Tests
{
    /// <summary>
    /// The Wi-Fi setup dialog as the example opens it, with the stand-in printer and command
    /// processor from stubs/, driven through its own controls. Every message box it shows is
    /// recorded and closed.
    /// </summary>
    internal sealed class Wizard : IDisposable
    {
        /// <summary>
        /// Device IDs a test puts in WINUSB_DEVICES to mark that device as attached.
        /// </summary>
        public const string GY158Usb = "544D09AD-036B-4463-9177-98AB326AC775";
        public const string GY168Usb = "053B8EFA-0308-48F0-B59C-EA824DA62FF4";

        public readonly WiWizForm Form;
        public readonly List<string> Messages = new List<string>();
        public readonly string PrinterFile = Path.GetTempFileName();
        public readonly string ReportFile = Path.GetTempFileName();
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, which a modal message box keeps
        /// running while it waits, so boxes opened by a click get closed and the click returns.
        /// </summary>
        private readonly Timer closer = new Timer { Interval = 50 };

        public Wizard(string lang = "en", string model = "GY-168", string attached = GY168Usb, params string[] printer)
        {
            File.WriteAllLines(PrinterFile, printer);
            Environment.SetEnvironmentVariable("WINUSB_PRINTER_FILE", PrinterFile);
            Environment.SetEnvironmentVariable("WINUSB_DEVICES", attached);
            Environment.SetEnvironmentVariable("NETSH_WLAN_REPORT", ReportFile);
            Environment.SetEnvironmentVariable("ComSpec", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/comspec")));
            Form = new WiWizForm(lang, model);
            // Showing the form matters: a child control's Visible reads false while its form is
            // hidden, so Shows would report nothing.
            Form.Show();
            closer.Tick += CloseMessageBoxes;
            closer.Start();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has that
            // name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Type(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        public bool Shows(string name)
        {
            return Get<Control>(name).Visible;
        }

        /// <summary>
        /// Clicks as a user does: a hidden or disabled button does nothing.
        /// </summary>
        public void Click(string name)
        {
            Control control = Get<Control>(name);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else if (control is LinkLabel)
            {
                Raise(control, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]));
            }
            else
            {
                Raise(control, "OnClick", EventArgs.Empty);
            }
        }

        public void Choose(int index)
        {
            // Setting SelectedIndex raises no Click, so a click follows, as it would for a user.
            Get<ListBox>("listBox1").SelectedIndex = index;
            Click("listBox1");
        }

        public void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The stand-in printer's settings file.
        /// </summary>
        public Dictionary<string, string> Printer()
        {
            // Splits each line at its first '=' only, so "wifi.IpAddress=" gives an empty value
            // and a value may itself hold '='. A repeated key or a line without '=' throws.
            return File.ReadAllLines(PrinterFile).Select(line => line.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        }

        public string Message(int code, string lang = "en")
        {
            return new ErrorCode().getErrString(code, lang);
        }

        public void Dispose()
        {
            closer.Dispose();
            Form.Dispose();
            File.Delete(PrinterFile);
            File.Delete(ReportFile);
        }

        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // ToList copies the matches first, because closing a box removes it from
            // Application.OpenForms during the loop.
            foreach (Form box in Application.OpenForms.OfType<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            }
        }
    }
}
