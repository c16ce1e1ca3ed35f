namespace GALVENO.Services.NonConformity
{
    /// <summary>
    /// Items of an import that do not conform (made fresh by each importer before it reads a model).
    /// </summary>
    public class NonConformityImportItems
    {
    }
}
