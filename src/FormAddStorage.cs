using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddStorage : Form
    {
        public FormAddStorage()
        {
            InitializeComponent();
        }
    }
}
