using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the unlock key. Pub.CheckKey stores a valid key (and warns of a wrong one); the window
    /// closes once the key is accepted.
    /// </summary>
    public partial class FormKey : Form
    {
        public FormKey()
        {
            InitializeComponent();
        }

        private void buttonValidate_Click(object sender, EventArgs e)
        {
            if (Pub.CheckKey(maskedTextBoxKey.Text) == true)
            {
                Close();
            }
        }
    }
}
