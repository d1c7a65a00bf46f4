/*
 * Artefact record whose string fields start empty rather than null. AddNew and Update call
 * DB.openDB() and, only when it returns true, pass the record to DB.addArtefact or
 * DB.UpdateArtefact. They then call DB.closeDB() if CloseIt is set, and return Id_Artefact as read
 * afterwards.
 */
namespace DaltaBex
{
  public class TTArtefact
  {
    public static long AddNew(TTArtefact TTArtefact, bool CloseIt)
    {

      if (DB.openDB())
      {
        DB.addArtefact(TTArtefact);
        // With CloseIt false, DB.closeDB() is left to the caller.
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTArtefact.Id_Artefact;
    }

    public static long Update(TTArtefact TTArtefact, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.UpdateArtefact(TTArtefact);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTArtefact.Id_Artefact;
    }

    public long Id_Artefact;
    public string AType = "";
    public string AMaterial = "";
    public string APeriod = "";
    public string ACulture = "";
    public string ADiscovery = "";
    public string ACoordinates = "";
    public string AManufactureMethod = "";
    public string ADecorationMethod = "";
    public string AInscription1 = "";
    public string AInscription2 = "";
  }
}
