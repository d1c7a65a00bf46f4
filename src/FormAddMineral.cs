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
            string number = textBoxNumber.Text.Trim();
            if (number == "")
            {
                return;
            }
            if (DB.get_ID_From_INumber(number) > 0)
            {
                labelMessage.Text = string.Format("The number {0} is already in use.", number);
                return;
            }

            TTItem myItem = new TTItem
            {
                INumber = number,
                INumber_Upper = number.ToUpper(),
                IName = textBoxName.Text.Trim(),
                IType = 'M',
                IEnterer = Pub.NameEnterer
            };
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened.
            if (id <= 0)
            {
                labelMessage.Text = string.Format("The mineral {0} was not added.", number);
                return;
            }
            // The name goes to both tables, as the mineral window keeps it.
            TTMineral myMineral = new TTMineral { Id_Mineral = id, MName = myItem.IName };
            DB.addMineral(myMineral);
            DB.closeDB();

            Pub.Last_Mineral_Number = number;
            Pub.UpdateDTMinerals(myItem, myMineral);
            // The main window shows the new row of Pub.olvMinerals when it is activated.
            if (!Pub.dict_refresh.ContainsKey("MIN:" + id.ToString()))
            {
                Pub.dict_refresh.Add("MIN:" + id.ToString(), id.ToString());
            }

            OpenMineral(id);
            Close();
        }

        /// <summary>
        /// As the main window does: the one mineral window is pointed at the mineral, or a new one
        /// opens.
        /// </summary>
        private static void OpenMineral(long id)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Tag != null && f.Tag.ToString() == "FormMineral")
                {
                    Pub.CloseAllImages();
                    f.AccessibleDescription = id.ToString();
                    f.Activate();
                    return;
                }
            }
            FormMineral formMineral = new FormMineral();
            formMineral.Tag = "FormMineral";
            formMineral.AccessibleDescription = id.ToString();
            formMineral.Show();
            formMineral.Activate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
