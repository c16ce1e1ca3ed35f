namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Material of a weld: its name, yield strength Fy and ultimate strength Fu.
    /// </summary>
    public interface IOpenWeldMaterial
    {
        string Name { get; set; }

        double Fy { get; set; }

        double Fu { get; set; }
    }
}
