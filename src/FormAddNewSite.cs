using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddNewSite : Form
    {
        public FormAddNewSite()
        {
            InitializeComponent();
        }
    }
}
