using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormRenameSite : Form
    {
        public FormRenameSite()
        {
            InitializeComponent();
        }
    }
}
