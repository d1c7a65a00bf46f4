using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormKey : Form
    {
        public FormKey()
        {
            InitializeComponent();
        }
    }
}
