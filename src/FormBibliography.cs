using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormBibliography : Form
    {
        public FormBibliography()
        {
            InitializeComponent();
        }
    }
}
