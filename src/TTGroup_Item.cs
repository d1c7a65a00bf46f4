namespace DaltaBex
{
  public class TTGroup_Item
  {
    /// <summary>
    /// Returns false when the link already exists or the database cannot be opened.
    /// </summary>
    public static bool AddNew(TTGroup_Item TTGroup_Item, bool CloseIt)
    {
      bool result = false;
      if (DB.openDB())
      {
        result = DB.addGroup_Item(TTGroup_Item);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return result;
    }

    public long Id_Item;
    public long Id_Group;
  }
}
