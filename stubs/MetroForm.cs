// Stand-in for MetroFramework's MetroForm, which no package registry here serves: a plain Form
// with only the members that GalnoTo calls. WiWizForm draws its own title bar, so the window has
// no border of its own; the shadow and back-image settings are kept but draw nothing.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType
    {
        None
    }

    public class MetroForm : Form
    {
        public MetroForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public Padding BackImagePadding { get; set; }

        public int BackMaxSize { get; set; }

        public bool Resizable { get; set; }

        public MetroFormShadowType ShadowType { get; set; }
    }
}
