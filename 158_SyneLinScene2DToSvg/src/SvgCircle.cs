/*
 * Defines an SVG circle element in the SVG namespace.
 */
using System.Xml.Linq;

namespace SyneLin.Scene2DToSvg;

public class SvgCircle : SvgEntity
{
    public SvgCircle() : base(XName.Get("circle", "http://www.w3.org/2000/svg"))
    {
    }
}
