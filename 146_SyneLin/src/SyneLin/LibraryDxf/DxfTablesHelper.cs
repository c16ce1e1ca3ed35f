/*
 * Creates a DXF text style record whose name and font file both take the pattern's font family.
 */
using static GALVENO.SceneDrw2D.Scene2D;
using DXFLib;

namespace SyneLin.LibraryDxf
{
    internal static class DxfTablesHelper
    {
        public static DXFStyleRecord CreateFontStyle(FontPattern font)
        {
            return new DXFStyleRecord()
            {
                Name = font.FontFamily,
                FontFileName = font.FontFamily
            };
        }
    }
}
