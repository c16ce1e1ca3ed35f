using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using PrideZa.ConProjectManager;
using System.Xml.Serialization;
using System.Text;
using PrideZa.Diagnostics;

namespace RfemToIdeaWizard
{
	/// <summary>
	/// Selection data saved next to each connection file and read back with XmlSerializer, so the
	/// type needs a public parameterless constructor and public settable properties.
	/// </summary>
	[Serializable]
	public class ProjectSelection : SelectionProject
	{
		private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
			"rfemtoidea.wizard.projectselection",
			LoggerCreationOptions.None);
		#region Properties
		// Graphical information

		public SelectionDescriptorSerializable SelectionDescriptorSerializable
		{
			get;
			set;
		}

		/// <summary>
		/// Throws when the node list is empty; only the first node is reported.
		/// </summary>
		public override string Node
		{
			get
			{
				return this.SelectionDescriptorSerializable.Nodes[0].Id.ToString();
			}
		}

		/// <summary>
		/// Joins member ids with ", ", e.g. ids 3, 7 and 12 give "3, 7, 12". Throws when there are
		/// no beams, because the last element is read outside the loop.
		/// </summary>
		public override string Members
		{
			get
			{
				ideaLogger.LogDebug("Members getter start.");
				StringBuilder allMemIds = new StringBuilder();
				for (int i = 0; i < this.SelectionDescriptorSerializable.Beams.Count - 1; i++)
				{
					Selectionidentificator helpM = this.SelectionDescriptorSerializable.Beams[i];
					allMemIds.Append(helpM.Id.ToString());
					allMemIds.Append(", ");
				}

				//only last
				Selectionidentificator helpMl = this.SelectionDescriptorSerializable.Beams[this.SelectionDescriptorSerializable.Beams.Count - 1];
				allMemIds.Append(helpMl.Id.ToString());
				ideaLogger.LogTrace("Members: " + allMemIds.ToString() + ".");
				return allMemIds.ToString();
			}
		}
		#endregion

		#region Constructor
		public ProjectSelection() : base() // Do not remove This is needed for IdeaApps serializator
		{
			// this is needed for serialization
			this.SelectionDescriptorSerializable = new SelectionDescriptorSerializable();
		}
		#endregion
	}


	/// <summary>
	/// Serializable structure for definition geometrical entities in model
	/// </summary>
	[Serializable]
	public class SelectionDescriptorSerializable
	{
		/// <summary>
		/// Members identificators
		/// </summary>
		public List<Selectionidentificator> Beams
		{
			get; set;
		}

		/// <summary>
		/// Nodes identificators
		/// </summary>
		public List<Selectionidentificator> Nodes
		{
			get; set;
		}

		/// <summary>
		/// Both lists start empty so a fresh selection never holds null lists, though a
		/// deserialized one can still end up with null lists.
		/// </summary>
		public SelectionDescriptorSerializable()
		{
			this.Beams = new List<Selectionidentificator>();
			this.Nodes = new List<Selectionidentificator>();
		}
	}

	/// <summary>
	/// Object identificator
	/// </summary>
	[Serializable]
	public class Selectionidentificator
	{
		/// <summary>
		/// Id number
		/// </summary>
		public long Id
		{
			get; set;
		}

		/// <summary>
		/// Unique Handle
		/// </summary>
		public string Handle
		{
			get; set;
		}
		public Selectionidentificator()
		{
		}

	}
}
