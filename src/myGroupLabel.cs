using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myGroupLabel : UserControl
    {
        public myGroupLabel()
        {
        }

        public string _groupName { get; set; } = "";
        public string _tag { get; set; } = "";
    }
}
