namespace DaltaBex
{
  public class TTSite
  {
    /// <summary>
    /// Returns what DB.addSite gives (the id of the new site, or of the site that already has
    /// the name), or 0 when the database could not be opened.
    /// </summary>
    public static long AddNew(TTSite TTSite, bool CloseIt)
    {
      long result = 0;
      if (DB.openDB())
      {
        result = DB.addSite(TTSite);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return result;
    }

    /// <summary>
    /// The flags hold '1' or '0'. SGPSPolygone holds one "lat, long" point a line.
    /// </summary>
    public long Id_Site;
    public string SName = "";
    public string SName_Upper = "";
    public string STown = "";
    public string SDepartment = "";
    public string SCountry = "";
    public string SNearby = "";
    public string SType = "";
    public string SDescription = "";
    public string SComments = "";
    public string SRoute = "";
    public char SPrivate = '0';
    public char SPublic = '0';
    public char SFossils = '0';
    public char SMinerals = '0';
    public char SArtefacts = '0';
    public char SVisited = '0';
    public char SReserve = '0';
    public string SContacts = "";
    public string SGPS = "";
    public string SGPSPolygone = "";
    public string SOtherGPS = "";
    public bool IIsChanged;
  }
}
