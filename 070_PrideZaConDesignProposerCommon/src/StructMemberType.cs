namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Kind of the bearing member of a design document: a member within 10 degrees of vertical is a column, any other a beam.
    /// </summary>
    public enum StructMemberType
    {
        Beam,
        Column
    }
}
