namespace DaltaBex
{
  public class TTMineral
  {
    /// <summary>
    /// The mineral part of an item; Id_Mineral is the Id_Item of its TTItems row. All texts are
    /// empty by default, never null.
    /// </summary>
    public long Id_Mineral;
    public string MName = "";
    public string MFormula = "";
    public string MCrystal = "";
    public string MDana = "";
    public string MStrunz = "";
    public string MColor = "";
    public string MCleavage = "";
    public string MHardness = "";
    public string MDensity = "";
    public string MLustre = "";
    public string MStreak = "";
    public string MFracture = "";
    public string MIMA_Status = "";
    public string MURL = "";
    public string MTransparency = "";
    public string MFluorescence = "";
    public string MCarat = "";
    public string MAccompMinerals = "";
  }
}
