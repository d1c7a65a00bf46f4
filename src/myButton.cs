using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// A side button of the main window: a caption on a dark face. A click raises myClick with the
    /// caption.
    /// </summary>
    public partial class myButton : UserControl
    {
        public delegate void myClickHandler(string msg);
        public event myClickHandler myClick;

        public myButton()
        {
            InitializeComponent();
        }

        public string myText
        {
            get { return labelText.Text; }
            set { labelText.Text = value; }
        }

        public Color myForeGround
        {
            get { return labelText.ForeColor; }
            set { labelText.ForeColor = value; }
        }

        private void labelText_Click(object sender, EventArgs e)
        {
            myClick?.Invoke(labelText.Text);
        }
    }
}
