namespace DaltaBex
{
  /// <summary>
  /// Display row for the mineral list; every column is a string, empty by default.
  /// </summary>
  public class olvMineral
  {
    public string DTNumber = "";
    public string MName = "";
    public string MFormula = "";
    public string MCrystal = "";
    public string MDana = "";
    public string MStrunz = "";
    public string DTRating = "";
  }
}
