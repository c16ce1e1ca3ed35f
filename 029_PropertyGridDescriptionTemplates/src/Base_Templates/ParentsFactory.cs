namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    /// <summary>
    /// Names of the expanders of the base templates that a field's Parent attribute names: each
    /// is the name of the expander field (BaseDescription.generalExpander, BaseCrossSection.geometry
    /// and material).
    /// </summary>
    public static class ParentsFactory
    {
        public const string GENERAL_EXPANDER = nameof(BaseDescription.generalExpander);

        public const string GEOMETRY = nameof(BaseCrossSection.geometry);

        public const string MATERIAL = nameof(BaseCrossSection.material);
    }
}
