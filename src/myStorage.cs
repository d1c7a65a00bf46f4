using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myStorage : UserControl
    {
        public myStorage()
        {
        }

        public string TextBoxRoom { get; set; } = "";
        public string TextBoxCabinet { get; set; } = "";
        public string TextBoxDrawer { get; set; } = "";
        public string LabelRoom { get; set; } = "";
        public string LabelCabinet { get; set; } = "";
        public string LabelDrawer { get; set; } = "";
        public string LabelEmpty { get; set; } = "";
        public string myStorageTag { get; set; } = "";
    }
}
