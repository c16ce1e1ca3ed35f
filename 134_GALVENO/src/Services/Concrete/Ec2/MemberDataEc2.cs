namespace GALVENO.Services.Concrete.Ec2
{
    /// <summary>
    /// Beam data of a member for the checks of EN 1992-1-1.
    /// </summary>
    public interface IBeamDataEc2
    {
    }

    /// <summary>
    /// Column data of a member for the checks of EN 1992-1-1 (buckling, second order effects).
    /// </summary>
    public interface IColumnDataEc2
    {
    }

    /// <summary>
    /// Data of the reduction and redistribution of moments of EN 1992-1-1.
    /// </summary>
    public interface IReductionRedistributionDataEc2
    {
    }
}
