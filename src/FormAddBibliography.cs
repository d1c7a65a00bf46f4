using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddBibliography : Form
    {
        public FormAddBibliography()
        {
            InitializeComponent();
        }
    }
}
