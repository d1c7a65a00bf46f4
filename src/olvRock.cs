/*
 * Holder of four string fields, each initialised empty, no behavior.
 */
namespace DaltaBex
{
  public class olvRock
  {
    public string DTNumber = "";
    public string DTName = "";
    public string DTGroup = "";
    public string DTRating = "";
  }
}
