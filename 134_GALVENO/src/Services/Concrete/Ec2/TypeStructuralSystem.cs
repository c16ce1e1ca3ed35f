namespace GALVENO.Services.Concrete.Ec2
{
    /// <summary>
    /// Structural system of EN 1992-1-1 table 7.4N; the value is the row of the table.
    /// </summary>
    public enum TypeStructuralSystem
    {
        SimplySupported = 0,
        EndSpan = 1,
        InteriorSpan = 2,
        FlatSlab = 3,
        Cantilever = 4
    }
}
