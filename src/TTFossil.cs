/*
 * Fossil record whose string fields all start empty rather than null. AddNew and Update call
 * DB.openDB() and, only when it returns true, pass the record to DB.addFossil or DB.UpdateFossil.
 * They then call DB.closeDB() if CloseIt is set. Both return Id_Fossil as read after the call,
 * unchanged when DB.openDB() returns false.
 */
namespace DaltaBex
{
  public class TTFossil
  {
    public static long AddNew(TTFossil TTFossil, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.addFossil(TTFossil);
        // With CloseIt false, DB.closeDB() is not called here, so closing is left to the caller.
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTFossil.Id_Fossil;
    }

    public static long Update(TTFossil TTFossil, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.UpdateFossil(TTFossil);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTFossil.Id_Fossil;
    }

    public long Id_Fossil;
    public string FGeology = "";
    public string FEra = "";
    public string FPeriod = "";
    public string FEpoch = "";
    public string FAge = "";
    public string FMap = "";
    public string FKingdom = "";
    public string FPhylum = "";
    public string FSubPhylum = "";
    public string FClass = "";
    public string FSubClass = "";
    public string FSuperOrder = "";
    public string FOrder = "";
    public string FInfraOrder = "";
    public string FSubOrder = "";
    public string FSuperFamily = "";
    public string FFamily = "";
    public string FGenus = "";
    public string FSubGenus = "";
    public string FSpecies = "";
  }
}
