using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.WsLibCssService.Gcss
{
    /// <summary>
    /// One component of a general cross-section: its shape as a cross-section of its own, moved to
    /// the local origin, and its position (PosY, PosZ) and rotation (Rx1, radians) in the whole
    /// section, its construction stage and its neighbours in the chain of components (0: none).
    /// </summary>
    public class CssComponentDataItem
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int StageNumber { get; set; }

        public double PosY { get; set; }

        public double PosZ { get; set; }

        public double Rx1 { get; set; }

        public ICrossSection ComponentAsCss { get; set; }

        public int NextComponentID { get; set; }

        public int PrevComponentID { get; set; }
    }
}
