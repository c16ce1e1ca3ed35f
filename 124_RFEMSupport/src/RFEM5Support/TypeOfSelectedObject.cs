namespace RFEM5Support
{
    /// <summary>
    /// Which members of the host's model the conversion takes: the given members (MEMBERS), the
    /// members selected in the host (Selection), or the items the link set for the import
    /// (ImportSelected, see Rfem5Link.SetSelectData / FillSelectionForSynchronize).
    /// </summary>
    public enum TypeOfSelectedObject
    {
        Selection,
        ImportSelected,
        MEMBERS,
    }
}
