/*
 * Three enumerations for embedment analysis, each member given an explicit integer value.
 */
namespace SyneLin.EmbedmentProcessor.AnalysisModelCreator
{
    public enum eCalculationType
    {

        Effective = 0, Geometric = 1

	}

    public enum eEmbedmentBarKind
    {


        Reinforcement = 0, Anchor = 1


	}

    public enum eOutlineOrientation
    {

        /// <summary>
        /// Values 0 to 3 pair plus and minus directions.
        /// </summary>
        ZPlusLCS = 0, ZMinusLCS = 1,
        YPlusLCS = 2, YMinusLCS = 3

	}
}
