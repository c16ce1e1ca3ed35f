/*
 * Lists moment frame systems and prequalified connection types. Invalid comes first in both enums,
 * so it has value 0 and is each enum's default.
 */
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public enum MomentFrameSystem
    {
        Invalid,
        Intermediate,   // Intermediate moment frame
        Special         // Special moment frame
    }

    public enum PrequalifiedConnectionType
    {
        Invalid,            // DETAILING_ERROR_uncheckedPredefinedConnectionTypeValid_message_
        ReducedBeamSection, // WWC .. Welded Web Connection
        /// <summary>
        /// Each member gets an implicit number from its position, so inserting a member shifts the
        /// values of all members after it.
        /// </summary>
        BoltedUnstiffenedExtendedEndPlate_4E,
        BoltedStiffenedExtendedEndPlate_4ES,
        BoltedStiffenedExtendedEndPlate_8ES,
        BoltedFlangePlate,
        WeldedUnreinforcedFlangeWeldedWeb,
        DoubleTee,
    };
}
