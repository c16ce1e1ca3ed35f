/*
 * Reads a design item's manufacture template, which is stored Base64-encoded, decodes it to XML
 * text and parses that XML into a ConnectionTemplate.
 */
using GALVENO.Common;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	internal class ConnectionTemplateGetter : IConnectionTemplateGetter
	{
		public ConnectionTemplate GetTemplate(IConDesignItem connectionDesignItem)
		{
			string templateXML = StringHelper.Base64Decode(connectionDesignItem.DesignData.Manufacture.GetTemplate());
			return TemplatesTools.XmlToTemplate(templateXML);
		}
	}
}
