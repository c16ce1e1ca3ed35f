/*
 * Holds an ordered, growable list of SVG entities.
 */
using System.Collections.Generic;

namespace SyneLin.Scene2DToSvg;

public class SvgDocument
{
	private List<SvgEntity> myEntities = new List<SvgEntity>();
	public List<SvgEntity> Entities => myEntities;
}
