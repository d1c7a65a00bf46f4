using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormDeleteFossil : Form
    {
        public FormDeleteFossil()
        {
            InitializeComponent();
        }
    }
}
