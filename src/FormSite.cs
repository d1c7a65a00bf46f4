using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormSite : Form
    {
        public FormSite()
        {
            InitializeComponent();
        }

        public void UpdateBibliography()
        {
        }
    }
}
