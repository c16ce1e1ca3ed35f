/*
 * Builds a connection template from connection data, a model and optional parameters, then
 * rewrites it as JSON text before returning it. The template gets a new GUID id and a topology
 * built from the model, and is serialized to JSON. The text between known name tags is reset to
 * defaults, member numbers are remapped, and the result is deserialized back into a fresh
 * template.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SyneLin.Common.Parameters;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Topology;
using Newtonsoft.Json;

namespace SyneLin.Connections
{
	public class ConnectionTemplateFactory : IConnectionTemplateFactory
	{
		public ConnectionTemplateFactory()
		{
		}

		public ConnectionTemplate CreateTemplate(ConnectionData connectionData, IConnectionModel model, Dictionary<int, ParameterData> parameters = null, Dictionary<int, ParameterModelLink> paramModelLinks = null, bool sortMembers = true)
		{
			ConnectionTemplate connectionTemplate = new ConnectionTemplate();
			connectionTemplate.Id = System.Guid.NewGuid().ToString();
			connectionTemplate.ConnectionData = new ConnectionData(connectionData);
			// Refs are cleared on the instance built from the argument, not on the caller's object
			// itself.
			connectionTemplate.ConnectionData.DeleteRefsToConnectableItems();

			connectionTemplate.Parameters = parameters;
			connectionTemplate.ParameterModelLinks = paramModelLinks;

			IConnectionTopology topology = new ConnectionTopology(model).CreateConnectionTopology();
			connectionTemplate.Topology = Conversion.ConnectionTopologyData.GetConnectionTopologyData(topology);

			///serializace to json
			string json = JsonConvert.SerializeObject(connectionTemplate);

			Dictionary<int, int> conversionTable = new Dictionary<int, int>();
			// With sortMembers false the table stays empty, so the renumbering step later changes
			// no numbers.
			if (sortMembers)
			{
				// Create a conversion table containing <MemberIdeaId, MemberTopoplogyId>
				foreach (ITopologicalMember member in topology.GetMembers(false))
				{
					if (member.MemberIdeaId != member.MemberTopologyId)
					{
						// Only members whose two ids differ are mapped; a repeated MemberIdeaId
						// makes Dictionary.Add throw.
						conversionTable.Add(member.MemberIdeaId, member.MemberTopologyId);
					}
				}
			}

			json = ReplaceTagContent(json, ConnectionTemplatesTools.PltMaterialNameBeginTag, ConnectionTemplatesTools.PltMaterialNameEndTag, ConnectionTemplatesTools.DefaultPltMaterialTag);
			json = ReplaceTagContent(json, ConnectionTemplatesTools.ConPltMaterialNameBeginTag, ConnectionTemplatesTools.ConPltMaterialNameEndTag, ConnectionTemplatesTools.DefaultConPltMaterialTag);
			json = ReplaceTagContent(json, ConnectionTemplatesTools.AnchorNameBeginTag, ConnectionTemplatesTools.AnchorNameEndTag, ConnectionTemplatesTools.DefaultAnchorNameTag);
			json = ReplaceTagContent(json, ConnectionTemplatesTools.FastenerNameBeginTag, ConnectionTemplatesTools.FastenerNameEndTag, ConnectionTemplatesTools.DefaultFastenerNameTag);
			// The default section name is passed without tags; ReplaceTagContent adds them once.
			json = ReplaceTagContent(json, ConnectionTemplatesTools.ShearIronCssBeginTag, ConnectionTemplatesTools.ShearIronCssEndTag, ConnectionTemplatesTools.DefaultShearIronCss);

			// Every run of digits starting with 1-9 anywhere in the JSON that matches a table key
			// is swapped for its mapped id; e.g. with {2→5}, "2" becomes "5", while "12" is left
			// alone.
			json = ConDesignItemTools.ReplaceOperationsId(json, conversionTable).ToString();
			// The round trip through JSON turns the edited text back into a new ConnectionTemplate
			// object.
			return JsonConvert.DeserializeObject<ConnectionTemplate>(json);
		}

		/// <summary>
		/// The lazy match edits each begin/end pair separately, so "&lt;a&gt;S355&lt;/a&gt;" with
		/// value "X" becomes "&lt;a&gt;X&lt;/a&gt;". Escaping the tags makes any regex characters
		/// in them match literally.
		/// </summary>
		private static string ReplaceTagContent(string text, string beginTag, string endTag, string value)
		{
			string pattern = Regex.Escape(beginTag) + "(.*?)" + Regex.Escape(endTag);
			return Regex.Replace(text, pattern, match => beginTag + value + endTag);
		}
	}
}
