using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation
{
	/// <summary>One property of a result request: its description with the values it can take, and the value chosen.</summary>
	internal interface XmlRequestProperty
	{
		void PropertyDescriptor(XmlWriter xml_writer);

		void WriteData(XmlWriter xml_writer);
	}
}
