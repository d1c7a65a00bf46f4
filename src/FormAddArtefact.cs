using System;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Asks the number and name of a new artefact, offering the last artefact number. A number
    /// that another item holds is refused with a message in the window; otherwise the artefact is
    /// added (DB.addItem keeps the item limit), put in the artefacts list and opened in the
    /// artefact window.
    /// </summary>
    public partial class FormAddArtefact : Form
    {
        public FormAddArtefact()
        {
            InitializeComponent();
            textBoxNumber.Text = Pub.Last_Artefact_Number;
            try
            {
                Text = Pub.lll["art_add"].ToString();
                labelNumber.Text = Pub.lll["art_number"].ToString() + " :";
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
                IType = 'A',
                IEnterer = Pub.NameEnterer
            };
            long id = TTItem.AddNew(myItem, false);
            // -1: refused by DB.addItem (the item limit, which also opens the key window); 0: the
            // database could not be opened.
            if (id <= 0)
            {
                labelMessage.Text = string.Format("The artefact {0} was not added.", number);
                return;
            }
            TTArtefact myArtefact = new TTArtefact { Id_Artefact = id };
            TTArtefact.AddNew(myArtefact, true);

            Pub.Last_Artefact_Number = number;
            Pub.UpdateDTArtefacts(myItem, myArtefact);
            // The main window shows the new row of Pub.olvArtefacts when it is activated.
            if (!Pub.dict_refresh.ContainsKey("ART:" + id.ToString()))
            {
                Pub.dict_refresh.Add("ART:" + id.ToString(), id.ToString());
            }

            OpenArtefact(id);
            Close();
        }

        /// <summary>
        /// As the main window does: the one artefact window is pointed at the artefact, or a new
        /// one opens.
        /// </summary>
        private static void OpenArtefact(long id)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Tag != null && f.Tag.ToString() == "FormArtefact")
                {
                    Pub.CloseAllImages();
                    f.AccessibleDescription = id.ToString();
                    f.Activate();
                    return;
                }
            }
            FormArtefact formArtefact = new FormArtefact();
            formArtefact.Tag = "FormArtefact";
            formArtefact.AccessibleDescription = id.ToString();
            formArtefact.Show();
            formArtefact.Activate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
