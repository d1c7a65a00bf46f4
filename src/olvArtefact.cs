/*
 * Holder of six string fields, each initialised empty, with no behavior.
 */
namespace DaltaBex
{
  public class olvArtefact
  {
    public string DTNumber = "";
    public string DTType = "";
    public string DTMaterial = "";
    public string DTPeriod = "";
    public string DTCulture = "";
    public string DTRating = "";
  }
}
