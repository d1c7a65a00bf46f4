using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormDeleteMineral : Form
    {
        public FormDeleteMineral()
        {
            InitializeComponent();
        }
    }
}
