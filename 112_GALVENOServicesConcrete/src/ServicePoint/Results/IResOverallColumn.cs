/*
 * Six read-only values, L0, Lambda and LambdaLim, given once for the Y axis and once for Z.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResOverallColumn
    {
        double L0Y { get; }
        double LambdaY { get; }
        double LambdaLimY { get; }

        double L0Z { get; }
        double LambdaZ { get; }
        double LambdaLimZ { get; }
    }
}
