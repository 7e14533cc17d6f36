using System.Drawing;
using System.Windows.Forms;

namespace GalnoTo
{
    /// <summary>
    /// Shows a message box owned by a hidden topmost window, so it stands above a topmost dialog
    /// such as WiWizForm instead of behind it.
    /// </summary>
    public class TopMostMessageBox
    {
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (Form owner = new Form())
            {
                owner.FormBorderStyle = FormBorderStyle.None;
                owner.ShowInTaskbar = false;
                owner.StartPosition = FormStartPosition.Manual;
                owner.Location = new Point(-32000, -32000);
                owner.Size = new Size(1, 1);
                owner.TopMost = true;
                owner.Show();
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }
    }
}
