/*
 * Four text roles for font and color, from title 0 through body 3.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("4B43986B-7A28-4993-B0D6-B0DE603440C5")]
    public enum EWhichFontAndColor
    {
        TitleFontColor = 0,
        HeaderFontColor = 1,
        HeadingFontColor = 2,
        BodyFontColor = 3
    }
}
