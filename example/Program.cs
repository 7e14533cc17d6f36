using System;
using System.Windows.Forms;

namespace GalnoTo.Example
{
    /// <summary>
    /// Opens the Wi-Fi setup dialog as the printer application does: Example.exe LANG MODEL, for
    /// example "Example.exe en GY-168".
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(new WiWizForm(args[0], args[1]));
        }
    }
}
