using System;
using System.Data;
using System.Windows.Forms;

namespace DaltaBex
{
  public class TTItem
  {
    /// <summary>
    /// Adds the item through DB.addItem, which holds the item limit and the duplicate number
    /// check. Returns the new Id_Item, -1 when refused and 0 when the database cannot be opened or
    /// the insert fails.
    /// </summary>
    public static long AddNew(TTItem TTItem, bool CloseIt)
    {
      long result = 0;
      if (DB.openDB())
      {
        result = DB.addItem(TTItem);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return result;
    }

    public static long Update(TTItem TTItem, bool CloseIt)
    {
      if (DB.openDB())
      {
        TTItem.IModifDate = DateTime.Now;
        DB.UpdateItem(TTItem);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTItem.Id_Item;
    }

    /// <summary>
    /// Asks a new item number and saves it. A blank number, or one that another item already
    /// holds, leaves the item as it was.
    /// </summary>
    public static long Rename(TTItem TTItem, bool CloseIt)
    {
      string value = TTItem.INumber.ToString();
      if (Pub.InputBox(string.Format(Pub.lll["main_rename"].ToString(), TTItem.INumber.ToString()), Pub.lll["roc_number"].ToString(), ref value) != DialogResult.OK)
        return TTItem.Id_Item;
      value = value.Trim();
      if (value == "" || value == TTItem.INumber.ToString())
        return TTItem.Id_Item;
      long other = DB.get_ID_From_INumber(value);
      if (other > 0 && other != TTItem.Id_Item)
      {
        MessageBox.Show(value, Pub.lll["main_rename"].ToString().Replace("{0}", TTItem.INumber.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return TTItem.Id_Item;
      }
      string oldNumber = TTItem.INumber;
      TTItem.INumber = value;
      TTItem.INumber_Upper = value.ToUpper();
      // The lists and the trees find an item's row by its number: they get the new one, or the
      // next refresh of the item adds a second row beside the old.
      foreach (olvFossil o in Pub.olvFossils) if (o.DTNumber == oldNumber) o.DTNumber = value;
      foreach (olvMineral o in Pub.olvMinerals) if (o.DTNumber == oldNumber) o.DTNumber = value;
      foreach (olvArtefact o in Pub.olvArtefacts) if (o.DTNumber == oldNumber) o.DTNumber = value;
      foreach (olvRock o in Pub.olvRocks) if (o.DTNumber == oldNumber) o.DTNumber = value;
      foreach (DataTable t in new[] { Pub.DT_Sites, Pub.DT_Sites_Nbr, Pub.DT_Groups, Pub.DT_Groups_Nbr, Pub.DT_Storage, Pub.DT_Storage_Nbr })
      {
        foreach (DataRow r in t.Rows)
        {
          if (r[2].ToString() == oldNumber && r[0].ToString().EndsWith(":" + TTItem.Id_Item.ToString()))
          {
            r[2] = value;
          }
        }
      }
      return Update(TTItem, CloseIt);
    }

    /// <summary>
    /// One row of TTItems, common to fossils, minerals, artefacts and rocks. The flags hold '1'
    /// or '0'. IIsChanged and IFirstLoad are not columns: the record windows use them.
    /// </summary>
    public long Id_Item;
    public string INumber = "";
    public string INumber_Upper = "";
    public string IOldNumber = "";
    public char IType;
    public string IName = "";
    public long Id_Site;
    public long Id_Storage;
    public DateTime ICreatedDate = DateTime.Now;
    public DateTime IModifDate = DateTime.Now;
    public string IEnterer = "";
    public string IDescription = "";
    public string IDimensions = "";
    public string IWeight = "";
    public string ISite = "";
    public char IFound = '0';
    public char IBought = '0';
    public char ITraded = '0';
    public char IGift = '0';
    public char IForSale = '0';
    public char IForTrade = '0';
    public string IPrice = "";
    public string IAcquisitionDate = "";
    public string ISalePrice = "";
    public string IComments = "";
    public string INbrOfItems = "";
    public short IRating;
    public string IProtections = "";
    public string IGPS = "";
    public string IOtherCoordinates = "";
    public string IReferences = "";
    public string IReferencesRTF = "";
    public bool IIsChanged;
    public bool IFirstLoad;
  }
}
