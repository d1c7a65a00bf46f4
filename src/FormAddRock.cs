using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the number and name of a new rock, offering the last rock number. A number that
    /// another item holds is refused with a message in the window; otherwise the rock is added
    /// (DB.addItem keeps the item limit), put in the rocks list and opened in the rock window.
    /// </summary>
    public partial class FormAddRock : Form
    {
        public FormAddRock()
        {
            InitializeComponent();
            textBoxNumber.Text = Pub.Last_Rock_Number;
            try
            {
                Text = Pub.lll["roc_add"].ToString();
                labelNumber.Text = Pub.lll["roc_number"].ToString() + " :";
                labelName.Text = Pub.lll["roc_name"].ToString() + " :";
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
                IType = 'R',
                IEnterer = Pub.NameEnterer
            };
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened.
            if (id <= 0)
            {
                labelMessage.Text = string.Format("The rock {0} was not added.", number);
                return;
            }
            TTRock myRock = new TTRock { Id_Rock = id };
            TTRock.AddNew(myRock, true);

            Pub.Last_Rock_Number = number;
            Pub.UpdateDTRocks(myItem, myRock);
            // The main window shows the new row of Pub.olvRocks when it is activated.
            if (!Pub.dict_refresh.ContainsKey("ROC:" + id.ToString()))
            {
                Pub.dict_refresh.Add("ROC:" + id.ToString(), id.ToString());
            }

            OpenRock(id);
            Close();
        }

        /// <summary>
        /// As the main window does: the one rock window is pointed at the rock, or a new one opens.
        /// </summary>
        private static void OpenRock(long id)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Tag != null && f.Tag.ToString() == "FormRock")
                {
                    Pub.CloseAllImages();
                    f.AccessibleDescription = id.ToString();
                    f.Activate();
                    return;
                }
            }
            FormRock formRock = new FormRock();
            formRock.Tag = "FormRock";
            formRock.AccessibleDescription = id.ToString();
            formRock.Show();
            formRock.Activate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
