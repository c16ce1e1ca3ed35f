namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Kind of a design set: a user's private set, a set shared in the user's company, or a set
    /// kept only on this computer (never compared with or published to the cloud).
    /// </summary>
    public enum ConDesignSetType
    {
        Private,
        Company,
        Local,

        // the other kinds the design browser (107) and the project's callers name
        PrideZa,
        Public,
        IdeaLib,
        Shared,
        Personal,
        Predefined,
        Standard,
    }
}
