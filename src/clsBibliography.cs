/*
 * Two bibliography records with static save helpers; their string fields start as null.
 * TTbibliography.AddNew returns DB.addBibliography's result, or 0 when DB.openDB() returns false.
 * Update also copies author, title and keywords into the matching row of Pub.DT_Bibliography.
 * TTBiblio_Item.AddNew returns nothing.
 */
namespace DaltaBex
{
  public class TTbibliography
  {
    public static long AddNew(TTbibliography TTBibliography, bool CloseIt)
    {
      long result = 0;

      if (DB.openDB())
      {
        result = DB.addBibliography(TTBibliography);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }

      return result;
    }


    public static long Update(TTbibliography TTBibliography, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.UpdateBibliography(TTBibliography);
        if (CloseIt)
          DB.closeDB();
        // Runs after the optional DB.closeDB(), and only when DB.openDB() returned true. The row
        // is matched by comparing column 0's text with the Id. A null field is written as an empty
        // string, and a cell is assigned only when its text differs.
        for (int i = 0; i < Pub.DT_Bibliography.Rows.Count; i++)
        {
          if (Pub.DT_Bibliography.Rows[i][0].ToString() == TTBibliography.Id_Bibliography.ToString())
          {
            if (Pub.DT_Bibliography.Rows[i][1].ToString() != (TTBibliography.BAuthor ?? ""))
              Pub.DT_Bibliography.Rows[i][1] = (TTBibliography.BAuthor ?? "");
            if (Pub.DT_Bibliography.Rows[i][2].ToString() != (TTBibliography.BTitle ?? ""))
              Pub.DT_Bibliography.Rows[i][2] = (TTBibliography.BTitle ?? "");
            if (Pub.DT_Bibliography.Rows[i][3].ToString() != (TTBibliography.BKeywords ?? ""))
              Pub.DT_Bibliography.Rows[i][3] = (TTBibliography.BKeywords ?? "");
            // Pushing i past the count ends the loop at the first matching row.
            i = Pub.DT_Bibliography.Rows.Count + 1;
          }
        }

      }
      // Returns 1 in every case, including when DB.openDB() returns false.
      return 1;

    }
    public long Id_Bibliography;
    public bool IIsChanged;
    public string BAuthor;
    public string BTitle;
    public string BPublicationType;
    public string BKeywords;
    public string BInfo;
    public string BAbstract;
    public string BPublisher;
    public string BISBN;
    public string BUrl;
    public string BPageNumber;
  }
  public class TTBiblio_Item
  {
    public static void AddNew(TTBiblio_Item TTBiblio_Item, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.addBiblio_Item(TTBiblio_Item);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }

    }
    public long Id_Item;
    public long Id_Bibliography;
    public string Biblio_Info;
    public string Id_Type;
  }
}
