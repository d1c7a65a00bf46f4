namespace DaltaBex
{
  public class TTImage
  {
    public static long AddNew(TTImage TTImage, bool CloseIt)
    {
      if (DB.openDB())
      {
        DB.addImage(TTImage);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTImage.Id_Image;
    }

    /// <summary>
    /// Returns the bytes of the item's first image in display order, or null when it has none.
    /// </summary>
    public static byte[] ReadFirstImage(long Id_Item, bool CloseIt)
    {
      TTImage TTImage = new TTImage();
      if (DB.openDB())
      {
        DB.ReadFirstImage(Id_Item, TTImage);
        if (CloseIt)
        {
          DB.closeDB();
        }
      }
      return TTImage.Image;
    }

    public long Id_Image;
    public long Id_Item;
    public short ImageOrder;
    // A field, not a property: the image encoders fill it by ref.
    public byte[] Image;
    public string ImageExif = "";
    public string ImageComment = "";
  }
}
