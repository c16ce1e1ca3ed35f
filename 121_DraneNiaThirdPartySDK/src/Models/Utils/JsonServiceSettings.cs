namespace DraneNia.ThirdParty.SDK.Models.Utils
{
    /// <summary>
    /// For building <see cref="JsonService"/>.
    /// </summary>
    internal sealed class JsonServiceSettings
    {
        public bool ShouldIncludeTypeName { get; set; }
        public bool ShouldFormatString { get; set; }
    }
}
