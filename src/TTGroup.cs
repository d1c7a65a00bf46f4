namespace DaltaBex
{
  public class TTGroup
  {
    /// <summary>
    /// Returns the id DB.addGroup gives: that of the new group, or of the group that already has
    /// the name.
    /// </summary>
    public static long AddNew(TTGroup TTGroup, bool CloseIt)
    {
      long result = 0;
      if (DB.openDB())
      {
        result = DB.addGroup(TTGroup);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return result;
    }

    /// <summary>
    /// Returns the id of the group of that name (case-insensitive).
    /// </summary>
    public static long ReadGroup(string GroupName, bool CloseIt)
    {
      long result = 0;
      if (DB.openDB())
      {
        result = DB.ReadGroup(GroupName);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return result;
    }

    public long Id_Group;
    public string GroupName = "";
    public string GroupDescription = "";
  }
}
