using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddRock : Form
    {
        public FormAddRock()
        {
            InitializeComponent();
        }
    }
}
