namespace GALVENO.Services.MemberData.Concrete
{
    /// <summary>
    /// Where a member setting (imperfections, second order effect) comes from: given by the user,
    /// worked out by the program, or not taken into account.
    /// </summary>
    public enum InputValue
    {
        User,
        Program,
        No,
    }
}
