using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormDeleteArtefact : Form
    {
        public FormDeleteArtefact()
        {
            InitializeComponent();
        }
    }
}
