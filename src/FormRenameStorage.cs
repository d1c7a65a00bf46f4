using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormRenameStorage : Form
    {
        public FormRenameStorage()
        {
            InitializeComponent();
        }
    }
}
