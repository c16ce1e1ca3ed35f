using System.Xml.Linq;

namespace SyneLin.Scene2DToSvg;

/// <summary>
/// Maps to the SVG text element; its content is the text drawn.
/// </summary>
public class SvgText : SvgEntity
{
    public SvgText() : base(XName.Get("text", "http://www.w3.org/2000/svg"))
    {
    }
}
