using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// Moves what the main window put in Pub.CabinetToMove, Pub.DrawerToMove or Pub.ItemsToMove
    /// (item numbers). The places it may go to are listed by DB.populateStorageListforMove in
    /// Pub.DT_MoveStorage (rooms for a cabinet; rooms and cabinets for a drawer; rooms, cabinets and
    /// drawers for items); the chosen one becomes the new parent (DB.MoveStorage) or the items' new
    /// place (DB.MoveStorageItem), and the storage tree is read again.
    /// </summary>
    public partial class FormMoveStorage : Form
    {
        // "Cabinet", "Drawer" or "Item", as DB.populateStorageListforMove takes it.
        private string moveKind = "Item";

        public FormMoveStorage()
        {
            InitializeComponent();
        }

        private void FormMoveStorage_Load(object sender, EventArgs e)
        {
            Text = Pub.lll["sto_move"].ToString();
            buttonMove.Text = Pub.lll["generic_apply"].ToString();
            buttonClose.Text = Pub.lll["generic_close"].ToString();

            string moved = string.Join(", ", Pub.ItemsToMove);
            moveKind = "Item";
            if (!string.IsNullOrEmpty(Pub.CabinetToMove)) { moveKind = "Cabinet"; moved = Pub.CabinetToMove; }
            else if (!string.IsNullOrEmpty(Pub.DrawerToMove)) { moveKind = "Drawer"; moved = Pub.DrawerToMove; }
            foreach (DataRow r in Pub.DT_Storage_Nbr.Rows)
                if (r["Id_Storage"].ToString() == moved) moved = r["olvColumnStorage"].ToString();
            labelMoved.Text = moved;

            DB.populateStorageListforMove(moveKind);
            olvMoveStorage.DataSource = Pub.DT_MoveStorage;
        }

        private void buttonMove_Click(object sender, EventArgs e)
        {
            DataRowView target = (DataRowView)olvMoveStorage.SelectedObject;
            if (target == null) return;
            string newId = target["Id_Storage"].ToString().Split(':')[1];
            if (moveKind == "Cabinet") DB.MoveStorage(Pub.CabinetToMove, newId);
            if (moveKind == "Drawer") DB.MoveStorage(Pub.DrawerToMove, newId);
            if (moveKind == "Item")
                foreach (string INumber in Pub.ItemsToMove) DB.MoveStorageItem(INumber, newId);
            DB.populateStorageList();
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
