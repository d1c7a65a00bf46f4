using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Shown while the main window starts; label1 tells the current step.
    /// </summary>
    public partial class FormSplash : Form
    {
        public FormSplash()
        {
            InitializeComponent();
        }
    }
}
