using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormPrint : Form
    {
        public FormPrint()
        {
            InitializeComponent();
        }
    }
}
