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
            if (FormAddRock.AddItem(textBoxNumber, textBoxName, labelMessage, 'A', "artefact", AddArtefact, "ART", "FormArtefact", () => new FormArtefact()))
            {
                Close();
            }
        }

        private static void AddArtefact(long id, TTItem myItem)
        {
            TTArtefact myArtefact = new TTArtefact { Id_Artefact = id };
            TTArtefact.AddNew(myArtefact, true);

            Pub.Last_Artefact_Number = myItem.INumber;
            Pub.UpdateDTArtefacts(myItem, myArtefact);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
