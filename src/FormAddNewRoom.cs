using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddNewRoom : Form
    {
        public FormAddNewRoom()
        {
            InitializeComponent();
        }
    }
}
