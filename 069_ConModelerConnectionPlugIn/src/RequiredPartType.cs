namespace ConModeler.ConnectionPlugIn
{
    /// <summary>
    /// Kind of part a selection of an operation command asks for (SelectOpCmdWithFilterSwitchProp,
    /// SelectedEntityProp); its values are named by no caller.
    /// </summary>
    public enum RequiredPartType
    {
    }
}
