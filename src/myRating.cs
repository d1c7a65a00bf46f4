using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    public partial class myRating : UserControl
    {
        public myRating()
        {
        }

        public string myValue { get; set; } = "0";
        public bool IsChanged { get; set; }
        public event EventHandler RatingChanged;
    }
}
