using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// One image of an item, with buttons to move it before or after its neighbour and to remove
    /// it. _tag is the Id_Image, _ItemNumber the Id_Item and _order the ImageOrder; _lastimage is
    /// false only for the last image, which cannot move further back. After a change in the
    /// database ImageMoveClick is raised, and the window shows the images again.
    /// </summary>
    public partial class myImage : UserControl
    {
        public event EventHandler ImageMoveClick;

        private string order = "";
        private bool lastimage;

        public myImage()
        {
            InitializeComponent();
        }

        public string _tag { get; set; } = "";
        public string _INumber { get; set; } = "";
        public string _ItemNumber { get; set; } = "";

        public string _order
        {
            get { return order; }
            set
            {
                order = value;
                buttonBefore.Enabled = order != "0";
            }
        }

        public Size _size
        {
            get { return Size; }
            set { Size = value; }
        }

        public Image _image
        {
            get { return pictureBoxImage.Image; }
            set { pictureBoxImage.Image = value; }
        }

        public PictureBoxSizeMode _sizeMode
        {
            get { return pictureBoxImage.SizeMode; }
            set { pictureBoxImage.SizeMode = value; }
        }

        public bool _lastimage
        {
            get { return lastimage; }
            set
            {
                lastimage = value;
                buttonAfter.Enabled = value;
            }
        }

        private void buttonBefore_Click(object sender, EventArgs e)
        {
            // FORWARD takes the place of the image before this one (order - 1).
            DB.MoveImage(_tag, _ItemNumber, _order, "FORWARD");
            ImageMoveClick?.Invoke(this, EventArgs.Empty);
        }

        private void buttonAfter_Click(object sender, EventArgs e)
        {
            DB.MoveImage(_tag, _ItemNumber, _order, "BACKWARD");
            ImageMoveClick?.Invoke(this, EventArgs.Empty);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Remove this image?", "DaltaBex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RemoveImage();
            }
        }

        private void RemoveImage()
        {
            DB.DeleteImage(Convert.ToInt64(_tag));
            ImageMoveClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
