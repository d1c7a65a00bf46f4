using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The storage place of an item: room, cabinet and drawer with their captions. While the
    /// three are empty only LabelEmpty shows. A storage row dropped on any part of it raises the
    /// control's own DragEnter/DragDrop, which the window handles ("Storage:&lt;id&gt;").
    /// </summary>
    public partial class myStorage : UserControl
    {
        public myStorage()
        {
            InitializeComponent();
            foreach (Control c in Controls)
            {
                c.AllowDrop = true;
                c.DragEnter += (sender, e) => OnDragEnter(e);
                c.DragDrop += (sender, e) => OnDragDrop(e);
            }
        }

        public string TextBoxRoom
        {
            get { return textBoxRoom.Text; }
            set { textBoxRoom.Text = value; ShowEmpty(); }
        }

        public string TextBoxCabinet
        {
            get { return textBoxCabinet.Text; }
            set { textBoxCabinet.Text = value; ShowEmpty(); }
        }

        public string TextBoxDrawer
        {
            get { return textBoxDrawer.Text; }
            set { textBoxDrawer.Text = value; ShowEmpty(); }
        }

        public string LabelRoom
        {
            get { return labelRoom.Text; }
            set { labelRoom.Text = value; }
        }

        public string LabelCabinet
        {
            get { return labelCabinet.Text; }
            set { labelCabinet.Text = value; }
        }

        public string LabelDrawer
        {
            get { return labelDrawer.Text; }
            set { labelDrawer.Text = value; }
        }

        public string LabelEmpty
        {
            get { return labelEmpty.Text; }
            set { labelEmpty.Text = value; }
        }

        /// <summary>"Storage:&lt;Id_Item&gt;:&lt;Id_Storage&gt;" of the place shown, "" for none.</summary>
        public string myStorageTag { get; set; } = "";

        private void ShowEmpty()
        {
            labelEmpty.Visible = textBoxRoom.Text == "" && textBoxCabinet.Text == "" && textBoxDrawer.Text == "";
        }
    }
}
