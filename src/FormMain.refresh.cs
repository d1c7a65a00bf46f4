using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace DaltaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The record windows and the DB layer leave keys in Pub.dict_refresh for what they
        /// changed: "ROC:&lt;Id_Item&gt;" for a rock, "GRO:1", "SIT:1" and "STO:1" for the item
        /// counts of the group, site and storage trees. They are handled, and taken out, when the
        /// main window is activated; a key no case knows stays for later.
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {
            foreach (string key in Pub.dict_refresh.Keys.ToList())
            {
                string[] k = key.Split(':');
                switch (k[0])
                {
                    case "ROC": RefreshItemRow<TTRock>(k[1], DB.ReadRock, Pub.UpdateDTRocks, olvRocks2, Pub.olvRocks); break;
                    case "MIN": RefreshItemRow<TTMineral>(k[1], DB.ReadMineral, Pub.UpdateDTMinerals, olvMinerals, Pub.olvMinerals); break;
                    case "GRO": Pub.UpdateGroup_ItemCount(); break;
                    case "SIT": Pub.UpdateSites_ItemCount(); break;
                    case "STO": Pub.UpdateStorage_ItemCount(); break;
                    default: continue;
                }
                Pub.dict_refresh.Remove(key);
            }
        }

        /// <summary>
        /// Reads the item again and updates (or adds) its row of the list; an item that is gone
        /// (deleted) updates nothing. The list then shows its objects again.
        /// </summary>
        private void RefreshItemRow<T>(string id, Func<string, TTItem, T, long> read, Action<TTItem, T> update, ObjectListView olv, IEnumerable rows) where T : new()
        {
            TTItem myItem = new TTItem();
            T myKind = new T();
            if (read(id, myItem, myKind) > 0)
            {
                update(myItem, myKind);
            }
            olv.SetObjects(rows);
        }
    }
}
