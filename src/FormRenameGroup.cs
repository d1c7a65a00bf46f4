using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormRenameGroup : Form
    {
        public FormRenameGroup()
        {
            InitializeComponent();
        }
    }
}
