using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormInfo : Form
    {
        public FormInfo(TTItem myItem)
        {
            InitializeComponent();
        }
    }
}
