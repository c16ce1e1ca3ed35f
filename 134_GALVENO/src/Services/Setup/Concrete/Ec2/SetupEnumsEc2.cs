namespace GALVENO.Services.Setup.Concrete.Ec2
{
    /// <summary>
    /// Fatigue category of a prestressing steel.
    /// </summary>
    public enum FatigueCategory
    {
        Category1,
        Category2
    }

    /// <summary>
    /// Traffic categories of EN 1991-2 table 4.5(n) (number of heavy vehicles expected per year).
    /// </summary>
    public enum TrafficCategoriesEc2
    {
        Category1,
        Category2,
        Category3,
        Category4
    }

    /// <summary>
    /// Kind of a bridge (EN 1992-2).
    /// </summary>
    public enum TypeOfBridgeEc2
    {
        NotSpecified,
        RoadBridge,
        RailwayBridge
    }

    /// <summary>
    /// Kind of the web of a wall in the fire design (EN 1992-1-2 5.6.1(1)).
    /// </summary>
    public enum WallWeb
    {
        Single,
        Double,
        Multiple
    }
}
