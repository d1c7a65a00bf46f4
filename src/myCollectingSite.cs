using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myCollectingSite : UserControl
    {
        public myCollectingSite()
        {
        }

        public string _collectingSite { get; set; } = "";
        public string _tag { get; set; } = "";
    }
}
