using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddFossil : Form
    {
        public FormAddFossil()
        {
            InitializeComponent();
        }
    }
}
