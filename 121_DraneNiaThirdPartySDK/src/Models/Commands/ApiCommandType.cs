namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// What an <see cref="ApiCommand"/> asks of the end point: hand out the project back-up folder,
    /// export the model (whole or a selection) to a SAF file, or take a SAF file in.
    /// </summary>
    public enum ApiCommandType
    {
        RequestBackUpFolder,
        ReadSaf3RdPartySelection,
        ReadSafEndPointSelection,
        ReadSafAll,
        WriteSafAll,
        WriteSafSelection
    }
}
