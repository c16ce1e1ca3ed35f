namespace AnalysisModel
{
    /// <summary>
    /// An anisotropic material made of two isotropic ones (MaterialAnisotropic).
    /// </summary>
    public interface IMaterialAnisotropic : IAnalysisElemBase
    {
    }
}
