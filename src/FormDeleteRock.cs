using System;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class FormDeleteRock : Form
    {
        public FormDeleteRock()
        {
            InitializeComponent();
        }
    }
}
