namespace GALVENO.UI
{
    /// <summary>
    /// A button of an expander that keeps a checked state (the auto expand controller sets it).
    /// </summary>
    public interface IExpanderButton
    {
        bool? IsChecked { get; set; }
    }
}
