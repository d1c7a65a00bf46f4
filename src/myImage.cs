using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myImage : UserControl
    {
        public myImage()
        {
        }

        public string _tag { get; set; } = "";
        public string _INumber { get; set; } = "";
        public string _ItemNumber { get; set; } = "";
        public string _order { get; set; } = "";
        public Size _size { get; set; }
        public Image _image { get; set; }
        public PictureBoxSizeMode _sizeMode { get; set; }
        public bool _lastimage { get; set; }
        public event EventHandler ImageMoveClick;
    }
}
