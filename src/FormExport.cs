using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormExport : Form
    {
        public FormExport()
        {
            InitializeComponent();
        }
    }
}
