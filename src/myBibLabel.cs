using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myBibLabel : UserControl
    {
        public myBibLabel()
        {
        }

        public string _bibAuthor { get; set; } = "";
        public string _bibTitle { get; set; } = "";
        public string _bibPageNumber { get; set; } = "";
        public string _tag { get; set; } = "";
    }
}
