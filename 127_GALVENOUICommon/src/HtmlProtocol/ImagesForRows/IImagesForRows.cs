using System.Collections.Generic;

namespace GALVENO.UI.Common.HtmlProtocol.ImagesForRows
{
    public interface IImagesForRows
    {
        /// <summary>
        /// MyCap is used for translation. Error<image cap="5.1.1">BYE.MyCap</image>
        /// </summary>
        string Header { get; set; }

        /// <summary>
        /// Consists of FileName, RowSpan, RowNumber
        /// </summary>
        IList<IImageForRows> Images { get; set; }
    }
}
