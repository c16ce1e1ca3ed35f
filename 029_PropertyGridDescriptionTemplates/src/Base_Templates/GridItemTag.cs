namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    /// <summary>
    /// Expanders of the base templates by the name of their field, for the Parent attributes of the
    /// shape templates.
    /// </summary>
    public static class GridItemTag
    {
        public const string GeneralExpander = nameof(BaseDescription.generalExpander);

        public const string Geometry = nameof(BaseCrossSection.geometry);
    }
}
