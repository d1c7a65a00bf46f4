using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormImport : Form
    {
        public FormImport()
        {
            InitializeComponent();
        }
    }
}
