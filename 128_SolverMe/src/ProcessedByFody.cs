/// <summary>
/// Holds two internal string constants and no methods or other state.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion = "6.0.0.0";
    internal const string Costura = "4.1.0.0";
}
