namespace PrideZa.SettingsStore.BasicTypes
{
    /// <summary>
    /// Template config item
    /// </summary>
    public class SettingsTemplateConfigItem
    {
        /// <summary>
        /// Template name. IsDefault marks the default template.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Is default template
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
