namespace DaltaBex
{
  public class TTStorage
  {
    /// <summary>
    /// DB.addStorage finds or creates the room/cabinet/drawer path and sets Id_Storage to its
    /// deepest place.
    /// </summary>
    public static long AddNew(TTStorage TTStorage, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.addStorage(TTStorage);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTStorage.Id_Storage;
    }

    public long Id_Storage;
    public string StorageRoom = "";
    public string StorageCabinet = "";
    public string StorageDrawer = "";
  }
}
