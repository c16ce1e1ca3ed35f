/*
 * Adapts a CSi model to the FEA model interface: it lists frame objects as members and response
 * combinations as load combinations, mirrors selections to and from the CSi user interface, and
 * reports fixed origin settings. All calls go through the single cSapModel handle given to the
 * constructor, and progress messages go to the optional remote app, which may be null. Reading a
 * selection returns the selected points and frames plus every frame connected to a selected point.
 * A combination is listed only if it and everything nested in it passes the type and load case
 * checks.
 */
using CSiAPIv1;
using SyneLin.OpenModel;
using MathNet.Numerics;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.CSiLink.Importers;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;
using IOM = SyneLin.OpenModel.Model;

namespace PrideZa.CSiLink
{
	internal sealed class Model : IFeaModel
	{
		private readonly CSiAPIv1.cSapModel _sapModel;

		private readonly IProgressMessaging _remoteApp;

		public Model(CSiAPIv1.cSapModel sapModel, IProgressMessaging remoteApp)
		{
			ideaLogger.LogDebug("Model ctor");
			_sapModel = sapModel;
			_remoteApp = remoteApp;
		}

		#region IIdeaCompatibleModel

		public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers()
		{
			ideaLogger.LogDebug("GetAllMembers");
			// The null-conditional call lets the model run without a progress receiver.
			_remoteApp?.SendMessageLocalised(MessageSeverity.Info, LocalisedMessage.GettingMembers, "");

            int count = 0;
            string[] names = null;
            _ = _sapModel.FrameObj.GetNameList(ref count, ref names);

			// If the API leaves the name array null, an empty sequence is returned; identifiers
			// are built lazily when the result is enumerated.
			return (names ?? Array.Empty<string>()).Select((string s) =>
			{
				return new StringIdentifier<IIdeaMember1D>(s);
			});
        }

		public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations()
		{
			ideaLogger.LogDebug("GetAllCombinations");
			_remoteApp?.SendMessageLocalised(MessageSeverity.Info, LocalisedMessage.GettingLoadCombination, "");

			List<Identifier<IIdeaCombiInput>> list = new List<Identifier<IIdeaCombiInput>>();
			int count = 0;
			string[] names = Array.Empty<string>();
			_ = _sapModel.RespCombo.GetNameList(ref count, ref names);
			// Incompatible combinations are skipped and logged rather than failing the whole
			// listing.
			foreach (string name in names)
			{
				if (IsLoadCombinationCompatible(name))
				{
					list.Add(new StringIdentifier<IIdeaCombiInput>(name));
				}
				else
				{
					ideaLogger.LogInformation("Load combination " + name + " is not imported, because it contains unsupported loads or combinations.");
				}
			}

			return list;
		}

		public OriginSettings GetOriginSettings()
		{
			ideaLogger.LogDebug("GetOriginSettings");
			return new OriginSettings
			{
				CheckEquilibrium = true,
				ImportRecommendedWelds = true
			};
		}
		#endregion

		#region IFeaModel
		public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
		{
			ideaLogger.LogDebug("SelectUserSelection");
			// Clearing first makes the CSi selection match exactly the given nodes and members
			// instead of adding to what was already selected.
			_sapModel.SelectObj.ClearSelection();
			foreach (Identifier<IIdeaNode> node in nodes)
				_sapModel.PointObj.SetSelected($"{node.GetId()}", true, eItemType.Objects);

            foreach (Identifier<IIdeaMember1D> member in members)
                _sapModel.FrameObj.SetSelected($"{member.GetId()}", true, eItemType.Objects);
            // Redraws the view so the new selection is visible.
            _sapModel.View.RefreshView(0, true);
		}

		public FeaUserSelection GetUserSelection()
		{
			ideaLogger.LogDebug("GetUserSelection");
			List<Identifier<IIdeaNode>> nodes = new List<Identifier<IIdeaNode>>();
			List<Identifier<IIdeaMember1D>> members = new List<Identifier<IIdeaMember1D>>();
			List<string> lstPoint = new List<string>();
			List<string> lstFrame = new List<string>();

            int numberItems = 0;
            int[] objectType = null;
            string[] objectsNames = new string[] { };

            _sapModel.SelectObj.GetSelected(ref numberItems, ref objectType, ref objectsNames);

			if (objectsNames == null) objectsNames = (new string[] { });
			for (int i = 0; i < numberItems; i++)
			{
				// Type 1 entries are points and type 2 are frames; any other selected object type
				// is ignored.
				if (objectType[i] == 1)
					lstPoint.Add(objectsNames[i]);
				else if (objectType[i] == 2)
					lstFrame.Add(objectsNames[i]);
			}

			// Union also drops duplicates: with frame F1 selected and point P1 connecting F1 and
			// F2, the result is F1, F2.
			lstFrame = lstFrame.Union(GetPointConnectedFrameMembers(lstPoint)).ToList();

			foreach (string poitnName in lstPoint)
				nodes.Add(new StringIdentifier<IIdeaNode>(poitnName));

			foreach (string frameName in lstFrame)
				members.Add(new StringIdentifier<IIdeaMember1D>(frameName));


			return new FeaUserSelection
			{
				Nodes = nodes,
				Members = members,
			};
		}
		#endregion

		#region helper methods
		/// <summary>
		/// Collects frame names connected to each given point; a frame touching several of the
		/// points appears once per point, and the caller's Union removes the repeats.
		/// </summary>
		private List<string> GetPointConnectedFrameMembers(List<string> nodes)
		{
			List<string> connectedFrameMembers = new List<string>();

			foreach (string node in nodes)
			{
				int numberItems = 0;
				int[] objectType = null;
				string[] objectsNames = null;
				int[] location = null;
				_sapModel.PointObj.GetConnectivity(node, ref numberItems, ref objectType, ref objectsNames, ref location);
				for (int i = 0; i < numberItems; i++)
				{
					if (objectType[i] == 2) connectedFrameMembers.Add(objectsNames[i]);

				}
			}

			return connectedFrameMembers;
		}

		/// <summary>
		/// Walks the combination recursively: its own type must pass CanImportType, nested
		/// combinations must pass this same check, load cases must pass LoadCaseImporter's check,
		/// and each entry's name is also run through GetTypeOAPI and CanImportType. Any single
		/// failure rejects the whole combination.
		/// </summary>
		private bool IsLoadCombinationCompatible(string combo)
		{
			int comboType = 0;
			_sapModel.RespCombo.GetTypeOAPI(combo, ref comboType);
			if (!CanImportType(comboType))
			{
				return false;
			}

			int numberItems = 0;
			eCNameType[] cNameType = new eCNameType[0];
			string[] cName = new string[0];
			double[] sf = new double[0];
			_sapModel.RespCombo.GetCaseList(combo, ref numberItems, ref cNameType, ref cName, ref sf);
			for (int j = 0; j < numberItems; j++)
			{
				string cName2 = cName[j];
				if (cNameType[j] == eCNameType.LoadCombo)
				{
					if (!IsLoadCombinationCompatible(cName2))
					{
						return false;
					}
				}
				else if (cNameType[j] == eCNameType.LoadCase && !LoadCaseImporter.CanImportType(LoadCaseImporter.GetCsiLoadCaseType(_sapModel,cName2).Item1))
				{
					return false;
				}

				int comboType2 = 0;
				_sapModel.RespCombo.GetTypeOAPI(cName2, ref comboType2);
				if (!CanImportType(comboType2))
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region private members
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.model");
		/// <summary>
		/// Only type value 0 is accepted; every other value rejects the combination.
		/// </summary>
		private static bool CanImportType(int comboType)
		{
			if (comboType == 0)
			{
				return true;
			}

			return false;
        }
        #endregion
    }
}
