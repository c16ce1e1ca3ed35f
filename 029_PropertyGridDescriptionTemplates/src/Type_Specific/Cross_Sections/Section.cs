namespace PrideZa.PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections
{
    using global::PropertyGrid.DescriptionTemplates.Base_Templates;

    /// <summary>
    /// The sections (expanders) of a cross-section template that its fields are placed in, named
    /// as the expander fields of the base templates.
    /// </summary>
    public static class Section
    {
        public const string generalExpander = nameof(BaseDescription.generalExpander);

        public const string geometry = nameof(BaseCrossSection.geometry);
    }
}
