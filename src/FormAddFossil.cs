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
                IType = 'F',
                IEnterer = Pub.NameEnterer
            };
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened.
            if (id <= 0)
            {
                labelMessage.Text = string.Format("The fossil {0} was not added.", number);
                return;
            }
            TTFossil myFossil = new TTFossil { Id_Fossil = id };
            TTFossil.AddNew(myFossil, true);

            Pub.Last_Fossil_Number = number;
            Pub.UpdateDTFossils(myItem, myFossil);
            // The main window shows the new row of Pub.olvFossils when it is activated.
            if (!Pub.dict_refresh.ContainsKey("FOS:" + id.ToString()))
            {
                Pub.dict_refresh.Add("FOS:" + id.ToString(), id.ToString());
            }

            OpenFossil(id);
            Close();
        }

        /// <summary>
        /// As the main window does: the one fossil window is pointed at the fossil, or a new one
        /// opens.
        /// </summary>
        private static void OpenFossil(long id)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Tag != null && f.Tag.ToString() == "FormFossil")
                {
                    Pub.CloseAllImages();
                    f.AccessibleDescription = id.ToString();
                    f.Activate();
                    return;
                }
            }
            FormFossil formFossil = new FormFossil();
            formFossil.Tag = "FormFossil";
            formFossil.AccessibleDescription = id.ToString();
            formFossil.Show();
            formFossil.Activate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
