using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddMineral : Form
    {
        public FormAddMineral()
        {
            InitializeComponent();
        }
    }
}
