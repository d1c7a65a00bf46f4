using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormAddArtefact : Form
    {
        public FormAddArtefact()
        {
            InitializeComponent();
        }
    }
}
