using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;

namespace Lorvara.TSDCellbeam.Model
{
    /// <summary>
    /// Represents a CellBeam Validation Message.
    /// </summary>
    public class WBeamValidationMessage : WBeamObject
    {

        /// <summary>
        /// Gets or Sets the Message Id
        /// </summary>
        public int MsgId { get; set; }

        /// <summary>
        /// Get and Set source
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// ChkType gets or Sets WBeamValidationMessage CheckType
        /// </summary>
        public LorvaraValidationCheckType ChkType { get; set; }

        /// <summary>
        /// Get and Set message type
        /// </summary>
        public LorvaraValidationMessageType MsgType { get; set; }

        /// <summary>
        /// Msg Gets or Sets the Full Message String
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// WBeamValidationMessage constructor
        /// </summary>
        public WBeamValidationMessage()
        {
            // Must equal the 1028 entry in LorvaraHandleRegistry, so messages in a collection load
            // as this type.
            Handle = 1028;
        }

        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            // A null Msg or Source is written as <Name /> and reads back as null, while an empty
            // string reads back as empty. Both enums are stored by name.
            xe.Process<WBeamValidationMessage, int>(this, x => x.MsgId, pType);
            xe.Process<WBeamValidationMessage, string>(this, x => x.Msg, pType);
            xe.Process<WBeamValidationMessage, LorvaraValidationMessageType>(this, x => x.MsgType, pType);
            xe.Process<WBeamValidationMessage, LorvaraValidationCheckType>(this, x => x.ChkType, pType);
            xe.Process<WBeamValidationMessage, string>(this, x => x.Source, pType);
        }
    }
}
