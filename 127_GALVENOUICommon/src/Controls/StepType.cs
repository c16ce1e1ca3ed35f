namespace GALVENO.UI.Common.Controls
{
    /// <summary>
    /// How NumericUpDown steps its value: adding the step, or multiplying by it.
    /// </summary>
    public enum StepType
    {
        Add,
        Multiply
    }
}
