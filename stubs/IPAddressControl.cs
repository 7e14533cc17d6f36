// Stand-in for IPAddressControlLib's IPAddressControl, which no package registry here serves: an
// IPv4 entry control with only the members that GalnoTo calls. Four digit fields of 0 to 255;
// Text reads and writes the dotted address.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private const int DotWidth = 8;

        public IPAddressControl()
        {
            SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                int index = i;
                fields[i] = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center };
                fields[i].KeyPress += (sender, e) => OnFieldKeyPress(index, e);
                fields[i].TextChanged += (sender, e) => OnFieldTextChanged(index);
                Controls.Add(fields[i]);
            }
            AllowInternalTab = false;
            ResumeLayout();
        }

        /// <summary>
        /// When false, Tab leaves the control from its first field instead of stepping through the four.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return fields[1].TabStop; }
            set
            {
                for (int i = 1; i < fields.Length; i++)
                {
                    fields[i].TabStop = value;
                }
            }
        }

        /// <summary>
        /// When true, the control's height follows the height of its fields.
        /// </summary>
        public bool AutoHeight { get; set; }

        public bool ReadOnly
        {
            get { return fields[0].ReadOnly; }
            set
            {
                foreach (TextBox field in fields)
                {
                    field.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// The four fields joined by dots; an empty field stays empty, as in "192.168..1".
        /// </summary>
        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(fields, field => field.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
                }
            }
        }

        private void OnFieldKeyPress(int index, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (index + 1 < fields.Length && fields[index].Text.Length > 0)
                {
                    fields[index + 1].Focus();
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void OnFieldTextChanged(int index)
        {
            int value;
            if (int.TryParse(fields[index].Text, out value) && value > 255)
            {
                fields[index].Text = "255";
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (AutoHeight)
            {
                Height = fields[0].PreferredHeight + Height - ClientSize.Height;
            }
            int fieldWidth = Math.Max(0, (ClientSize.Width - DotWidth * (fields.Length - 1)) / fields.Length);
            int top = Math.Max(0, (ClientSize.Height - fields[0].Height) / 2);
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetBounds(i * (fieldWidth + DotWidth), top, fieldWidth, fields[i].Height);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i + 1 < fields.Length; i++)
            {
                var gap = new Rectangle(fields[i].Right, 0, DotWidth, ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, ".", Font, gap, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
