using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel.Geometry3D;

namespace IdeaStaadProPlugin.BimApi
{
	/// <summary>
	/// A section as a member uses it: the section property's number and the member's material.
	/// </summary>
	internal class CrossSectionIdentifier : Identifier<IIdeaCrossSection>
	{
		public CrossSectionIdentifier(int propertyNo, string materialName)
		{
			PropertyNo = propertyNo;
			MaterialName = materialName;
		}

		public int PropertyNo { get; }

		public string MaterialName { get; }

		public override object GetId() => PropertyNo + ";" + MaterialName;
	}
}
