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
            if (AddItem(textBoxNumber, textBoxName, labelMessage, 'R', "rock", AddRock, "ROC", "FormRock", () => new FormRock()))
            {
                Close();
            }
        }

        private static void AddRock(long id, TTItem myItem)
        {
            TTRock myRock = new TTRock { Id_Rock = id };
            TTRock.AddNew(myRock, true);

            Pub.Last_Rock_Number = myItem.INumber;
            Pub.UpdateDTRocks(myItem, myRock);
        }

        /// <summary>
        /// The add of the four add windows: the number and name are read from the window, a number
        /// in use or a refused item is told in labelMessage and gives false; otherwise addKind adds
        /// the kind's row, keeps the last number and puts the new row in the kind's list, refreshKey
        /// ("ROC", "FOS", "MIN", "ART") asks the main window to show it, and the new item opens in
        /// its record window (windowTag, newWindow).
        /// </summary>
        internal static bool AddItem(TextBox textBoxNumber, TextBox textBoxName, Label labelMessage, char type, string kind, Action<long, TTItem> addKind, string refreshKey, string windowTag, Func<Form> newWindow)
        {
            string number = textBoxNumber.Text.Trim();
            if (number == "")
            {
                return false;
            }
            if (DB.get_ID_From_INumber(number) > 0)
            {
                labelMessage.Text = string.Format("The number {0} is already in use.", number);
                return false;
            }

            TTItem myItem = new TTItem
            {
                INumber = number,
                INumber_Upper = number.ToUpper(),
                IName = textBoxName.Text.Trim(),
                IType = type,
                IEnterer = Pub.NameEnterer
            };
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened or the insert failed.
            if (id <= 0)
            {
                labelMessage.Text = string.Format("The {0} {1} was not added.", kind, number);
                return false;
            }
            addKind(id, myItem);

            // The main window shows the new row of the kind's list when it is activated.
            if (!Pub.dict_refresh.ContainsKey(refreshKey + ":" + id.ToString()))
            {
                Pub.dict_refresh.Add(refreshKey + ":" + id.ToString(), id.ToString());
            }

            Pub.OpenRecordWindow(id, windowTag, newWindow);
            return true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
