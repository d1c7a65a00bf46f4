/*
 * Holder of five string fields, each initialised empty, no behavior.
 */
namespace DaltaBex
{
  public class olvFossil
  {
    public string DTNumber = "";
    public string DTName = "";
    public string DTAge = "";
    public string DTTaxonomy = "";
    public string DTRating = "";
  }
}
