using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// The record facts of an item: number, name, dates, enterer and how many images and groups
    /// it has. The item is the record window's own object, so the facts are read again each time
    /// the window is activated.
    /// </summary>
    public partial class FormInfo : Form
    {
        private TTItem myItem;

        public FormInfo(TTItem myItem)
        {
            InitializeComponent();
            this.myItem = myItem;
            try
            {
                Text = Pub.lll["info_show"].ToString();
                buttonClose.Text = Pub.lll["generic_close"].ToString();
            }
            catch { }
        }

        private void FormInfo_Activated(object sender, EventArgs e)
        {
            labelNumberValue.Text = myItem.INumber;
            labelNameValue.Text = myItem.IName;
            labelCreatedValue.Text = myItem.ICreatedDate.ToString();
            labelModifiedValue.Text = myItem.IModifDate.ToString();
            labelEntererValue.Text = myItem.IEnterer;
            labelImagesValue.Text = DB.GetNbrOfImagesForItem(myItem.Id_Item.ToString()).ToString();
            labelGroupsValue.Text = DB.GetNbrOfGroupsForItem(myItem.Id_Item.ToString()).ToString();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
