namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// State of the machine-learning capacity model of a design item. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum MachineLearningStatus
    {
    }
}
