namespace DaltaBex
{
  /// <summary>
  /// One hit of DB.Search; every column is a string, empty by default.
  /// </summary>
  public class olvSearch
  {
    public string DT_Id = "";
    public string DT_Number = "";
    public string DT_Name = "";
    public string DT_Type = "";
  }
}
