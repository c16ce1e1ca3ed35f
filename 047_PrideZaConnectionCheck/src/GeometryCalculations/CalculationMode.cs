namespace PrideZa.ConnectionCheck.GeometryCalculations
{
    /// <summary>
    /// Which effective embedment depth a cone area is worked out with: the default one (the
    /// anchor's own) or the specific one (reduced near edges).
    /// </summary>
    public enum CalculationMode
    {
        Default,
        Specific
    }
}
