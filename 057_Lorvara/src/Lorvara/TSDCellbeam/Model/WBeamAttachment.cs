using Lorvara.TSDCellbeam.Helpers;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    /// <summary>
    /// Represents a attachment
    /// </summary>
    public class WBeamAttachment : WBeamObject
    {
        /// <summary>
        /// Get and Set File format
        /// </summary>
        public LorvaraCellBeamAttachmentFileFormat FileFormat { get; set; }

        /// <summary>
        /// Get and Set File type
        /// </summary>
        public LorvaraCellBeamAttachmentFileType FileType { get; set; }

        public WBeamAttachment()
        {
            // Must equal the 1044 entry in LorvaraHandleRegistry, or attachments load as another
            // type or throw.
            Handle = 1044;
        }

        internal override void Process(XElement xe, Helpers.LorvaraProcessType pType)
        {
            // Both enums are stored by member name, so renaming a member breaks older files.
            xe.Process<WBeamAttachment, LorvaraCellBeamAttachmentFileType>(this, x => x.FileType, pType);
            xe.Process<WBeamAttachment, LorvaraCellBeamAttachmentFileFormat>(this, x => x.FileFormat, pType);
        }
    }
}
