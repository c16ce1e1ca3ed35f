namespace ModelExchanger.Tortetra.Conversion.Implementation.Services
{
    /// <summary>Material names: the outside program keeps the grade in braces after the name.</summary>
    public interface IMaterialNameService
    {
        string GetAdmMaterialNameFromSenMaterialName(string senMaterialName);

        string GetAdmMaterialQualityFromSenMaterialName(string senMaterialName);

        string GetSenMaterialNameFromAdmMaterial(string admMaterialName, string admMaterialQuality);
    }
}
