/*
 * Carries one catalogue entry as plain public fields: width and height, a size, notes and
 * selection flags, a description, TIFF tag strings and a reduction string.
 */
namespace VeryLargeImageManager
{
    /// <summary>
    /// One catalogue entry, read from an image's .elab file by PosterImage.makeMenu.
    /// </summary>
    public class FileData
    {
        public int width;
        public int height;
        /// <summary>
        /// A long rather than an int, so values past int.MaxValue still fit.
        /// </summary>
        public long size;
        public bool hasNotes;
        public bool selected;
        public string desc;
        public string tiffArtist;
        public string tiffCopyright;
        public string tiffDatetime;
        public string tiffDocumentname;
        public string tiffHostcomputer;
        public string tiffInknames;
        public string tiffMake;
        public string tiffModel;
        public string tiffPagename;
        public string tiffSoftware;
        public string reduction;
    }
}
