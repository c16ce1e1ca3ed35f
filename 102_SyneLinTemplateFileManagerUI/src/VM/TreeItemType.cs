namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>
    /// Kind of a node of the template tree: a folder or a template of one kind. The files name the
    /// folder kind Group, Folder and TreeFolder; the three are one value.
    /// </summary>
    public enum TreeItemType
    {
        Group,
        Folder = Group,
        TreeFolder = Group,
        IdeaFile,
        ConnectionFile,
        Reinforcement,
        Tendon,
        DRDDesignFile,
        DRDReinforcementFile,
        Gallery,
    }
}
