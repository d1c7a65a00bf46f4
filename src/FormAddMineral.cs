using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the number and name of a new mineral, offering the last mineral number. A number that
    /// another item holds is refused with a message in the window; otherwise the mineral is added
    /// (DB.addItem keeps the item limit), put in the minerals list and opened in the mineral
    /// window.
    /// </summary>
    public partial class FormAddMineral : Form
    {
        public FormAddMineral()
        {
            InitializeComponent();
            textBoxNumber.Text = Pub.Last_Mineral_Number;
            try
            {
                Text = Pub.lll["min_add"].ToString();
                labelNumber.Text = Pub.lll["min_number"].ToString() + " :";
                labelName.Text = Pub.lll["min_mineral"].ToString() + " :";
                buttonClose.Text = Pub.lll["generic_close"].ToString();
            }
            catch { }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (FormAddRock.AddItem(textBoxNumber, textBoxName, labelMessage, 'M', "mineral", AddMineral, "MIN", "FormMineral", () => new FormMineral()))
            {
                Close();
            }
        }

        private static void AddMineral(long id, TTItem myItem)
        {
            // The name goes to both tables, as the mineral window keeps it.
            TTMineral myMineral = new TTMineral { Id_Mineral = id, MName = myItem.IName };
            DB.addMineral(myMineral);
            DB.closeDB();

            Pub.Last_Mineral_Number = myItem.INumber;
            Pub.UpdateDTMinerals(myItem, myMineral);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
