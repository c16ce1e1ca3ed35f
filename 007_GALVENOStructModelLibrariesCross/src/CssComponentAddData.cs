/*
 * Plain mutable holder pairing an integer component table id with a double mesh size.
 */
namespace GALVENO.StructModel.Libraries.CrossSection
{
    public class CssComponentAddData
    {
        public int ComponentTableId { get; set; }
        public double MeshSize { get; set; }
    }
}
