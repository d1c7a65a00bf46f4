using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the number and name of a new fossil, offering the last fossil number, as FormAddRock
    /// does for rocks: a number that another item holds is refused with a message in the window;
    /// otherwise the fossil is added (DB.addItem keeps the item limit), put in the fossils list and
    /// opened in the fossil window.
    /// </summary>
    public partial class FormAddFossil : Form
    {
        public FormAddFossil()
        {
            InitializeComponent();
            textBoxNumber.Text = Pub.Last_Fossil_Number;
            try
            {
                Text = Pub.lll["fos_add"].ToString();
                labelNumber.Text = Pub.lll["fos_number"].ToString() + " :";
                labelName.Text = Pub.lll["fos_name"].ToString() + " :";
                buttonClose.Text = Pub.lll["generic_close"].ToString();
            }
            catch { }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (FormAddRock.AddItem(textBoxNumber, textBoxName, labelMessage, 'F', "fossil", AddFossil, "FOS", "FormFossil", () => new FormFossil()))
            {
                Close();
            }
        }

        private static void AddFossil(long id, TTItem myItem)
        {
            TTFossil myFossil = new TTFossil { Id_Fossil = id };
            TTFossil.AddNew(myFossil, true);

            Pub.Last_Fossil_Number = myItem.INumber;
            Pub.UpdateDTFossils(myItem, myFossil);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
