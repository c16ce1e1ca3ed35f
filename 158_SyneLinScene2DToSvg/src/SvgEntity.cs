/*
 * Base class that makes every SVG output item an XElement.
 */
using System.Xml.Linq;

namespace SyneLin.Scene2DToSvg;

public abstract class SvgEntity : XElement
{
	public SvgEntity(XName name) : base(name)
	{
	}
}
