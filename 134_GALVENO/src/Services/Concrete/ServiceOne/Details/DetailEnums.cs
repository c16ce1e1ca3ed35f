namespace SyneLin.Services.Concrete.ServiceOne.Details
{
    /// <summary>
    /// Where the anchorage length of a detail is measured from.
    /// </summary>
    public enum AnchorageDetailType
    {
        beforeBend,
        afterBend
    }

    /// <summary>
    /// Method of the detailing of brackets.
    /// </summary>
    public enum DetailingBracketMethodType
    {
        angleConstant,
        angleVariable
    }

    /// <summary>
    /// Strut-and-tie model of a bracket.
    /// </summary>
    public enum SaTMethodType
    {
        d2_twobrackets,
        d2_onebracket
    }
}
