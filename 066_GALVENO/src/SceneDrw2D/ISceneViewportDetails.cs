namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// The viewport an output context draws into: it turns a device-dependent length (zero or
    /// negative, as ISceneDC.DependLength takes it) into a length of the output.
    /// </summary>
    public interface ISceneViewportDetails
    {
        double ViewportDependentLength(double val);
    }
}
