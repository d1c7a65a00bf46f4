using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormMoveStorage : Form
    {
        public FormMoveStorage()
        {
            InitializeComponent();
        }
    }
}
