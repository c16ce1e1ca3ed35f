using System;
using System.Collections.Generic;
using System.Linq;
using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using SyneLin.OpenModel;

namespace PrideZa.CSiLink.Geometry
{
	/// <summary>
	/// The points lying on each frame of the model, from its start to its end: a frame is split
	/// into elements at the points of other frames that lie on it. Read from the model once per
	/// import (Refresh).
	/// </summary>
	internal class MembersGeometry
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.geometry.membersgeometry");

		private readonly cSapModel model;
		private Dictionary<string, (double x, double y, double z)> points;
		private readonly Dictionary<string, List<string>> nodesOnMembers = new Dictionary<string, List<string>>();

		public MembersGeometry(cSapModel model)
		{
			this.model = model;
		}

		/// <summary>
		/// Forgets what was read (the model may have changed).
		/// </summary>
		public void Refresh()
		{
			points = null;
			nodesOnMembers.Clear();
		}

		/// <summary>
		/// The frame's end points and the points of the model on the frame between them, in order
		/// from its start.
		/// </summary>
		public IEnumerable<string> GetNodesOnMember(string label)
		{
			if (nodesOnMembers.TryGetValue(label, out List<string> nodes))
			{
				return nodes;
			}
			ReadPoints();
			string p1 = string.Empty, p2 = string.Empty;
			model.FrameObj.GetPoints(label, ref p1, ref p2);
			var a = points[p1];
			var b = points[p2];
			double dx = b.x - a.x, dy = b.y - a.y, dz = b.z - a.z;
			double length2 = dx * dx + dy * dy + dz * dz;
			double length = Math.Sqrt(length2);
			var inner = new List<(string name, double t)>();
			foreach (var point in points)
			{
				if (point.Key == p1 || point.Key == p2 || length2 == 0)
				{
					continue;
				}
				var p = point.Value;
				double t = ((p.x - a.x) * dx + (p.y - a.y) * dy + (p.z - a.z) * dz) / length2;
				if (t <= 0 || t >= 1)
				{
					continue;
				}
				double cx = a.x + t * dx - p.x, cy = a.y + t * dy - p.y, cz = a.z + t * dz - p.z;
				if (Math.Sqrt(cx * cx + cy * cy + cz * cz) <= Constants.Tolerance * Math.Max(1.0, length))
				{
					inner.Add((point.Key, t));
				}
			}
			nodes = new List<string> { p1 };
			nodes.AddRange(inner.OrderBy(i => i.t).Select(i => i.name));
			nodes.Add(p2);
			nodesOnMembers[label] = nodes;
			ideaLogger.LogDebug($"Frame '{label}' passes through points {string.Join(", ", nodes)}");
			return nodes;
		}

		private void ReadPoints()
		{
			if (points != null)
			{
				return;
			}
			points = new Dictionary<string, (double, double, double)>();
			int count = 0;
			string[] names = null;
			model.PointObj.GetNameList(ref count, ref names);
			foreach (string name in names ?? Array.Empty<string>())
			{
				double x = 0, y = 0, z = 0;
				model.PointObj.GetCoordCartesian(name, ref x, ref y, ref z, "Global");
				points[name] = (x, y, z);
			}
		}
	}

	/// <summary>
	/// At the start of each import: the model's units are read (the importers scale by them) and
	/// the members' geometry is read anew.
	/// </summary>
	internal class MembersGeometryHookAdapter : IPluginHook, IImporterHook
	{
		private readonly MembersGeometry membersGeometry;
		private readonly UnitConverter unitConverter;
		private readonly cSapModel model;

		public MembersGeometryHookAdapter(MembersGeometry membersGeometry, UnitConverter unitConverter, cSapModel model)
		{
			this.membersGeometry = membersGeometry;
			this.unitConverter = unitConverter;
			this.model = model;
		}

		public void EnterImport(CountryCode countryCode)
		{
			unitConverter.UpdateUnit(model.GetPresentUnits());
			membersGeometry.Refresh();
		}

		public void ExitImport(CountryCode countryCode)
		{
		}

		public void EnterHighlight()
		{
		}

		public void ExitHighlight()
		{
		}

		public void Enter(IIdentifier identifier)
		{
		}

		public void Exit(IIdentifier identifier, IIdeaObject obj)
		{
		}
	}
}
