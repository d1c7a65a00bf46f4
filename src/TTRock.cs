/*
 * Rock record with empty-string defaults. AddNew and Update pass it to DB.addRock or DB.updateRock
 * only when DB.openDB() returns true, close only if CloseIt is set, and return Id_Rock.
 */
namespace DaltaBex
{
  public class TTRock
  {
    public static long AddNew(TTRock TTRock, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.addRock(TTRock);

        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTRock.Id_Rock;
    }

    public static long Update(TTRock TTRock, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.updateRock(TTRock);

        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTRock.Id_Rock;
    }

    public long Id_Rock;
    public string RGroup = "";
    public string RProperties = "";
    public string RPropertiesRTF = "";
  }
}
