using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RFEMSupport;
using H = Zennefen.RFEM5;

namespace RFEM5Support
{
    /// <summary>
    /// The link to the running host: finds its application (the running object of the host's
    /// application class), checks that its active model is the project the link was started for,
    /// reads and sets the selection in it, and keeps the items set for the import and the
    /// converter of the model (<see cref="MyStructuralModelFromRfem5"/>).
    /// </summary>
    public class Rfem5Link
    {
        /// <summary>
        /// Class id of the host's application (<see cref="H.ApplicationClass"/>).
        /// </summary>
        public static readonly Guid ApplicationClassId = new Guid("5C397AC7-A317-4EE3-887C-0416236A44B1");

        private unsafe RFEM5.IModel* rfemModel;
        private H.IModel model;
        private StructuralModelFromRfem5 structuralModelFromRfem5;
        private ImportSelectionItems importItems;

        /// <summary>
        /// The host's application; null when it is not running.
        /// </summary>
        public static H.IApplication GetApplication()
        {
            return ActiveObject.Get(ApplicationClassId) as H.IApplication;
        }

        /// <summary>
        /// Attaches the link to the host's active model. Returns 0 when it is one of the wanted
        /// projects (by name, with or without its extension, trailing commas, dots and spaces
        /// trimmed), 1 when another model is active, 2 when the host is not running or has no model.
        /// </summary>
        public unsafe int Initialize(IList<string> wantedProject)
        {
            DestroyObject();
            H.IApplication application = GetApplication();
            if (application == null)
            {
                return 2;
            }
            H.IModel active = application.GetActiveModel();
            if (active == null)
            {
                return 2;
            }

            char[] charsToTrim = { ',', '.', ' ' };
            string name = active.GetName() ?? string.Empty;
            var names = new[] { name.TrimEnd(charsToTrim), Path.GetFileNameWithoutExtension(name).TrimEnd(charsToTrim) };
            if (wantedProject != null && wantedProject.Count > 0 && !wantedProject.Any(p => names.Contains(p, StringComparer.OrdinalIgnoreCase)))
            {
                return 1;
            }

            model = active;
            rfemModel = RFEM5.IModel.Attach(model);
            structuralModelFromRfem5 = new StructuralModelFromRfem5(this, rfemModel);
            return 0;
        }

        /// <summary>
        /// Lets the host's model go (again and again without harm).
        /// </summary>
        public unsafe void DestroyObject()
        {
            if (rfemModel != null)
            {
                RFEM5.IModel.Release(rfemModel);
                rfemModel = null;
            }
            model = null;
            structuralModelFromRfem5 = null;
        }

        /// <summary>
        /// The converter of the attached model; null before <see cref="Initialize"/>.
        /// </summary>
        public StructuralModelFromRfem5 MyStructuralModelFromRfem5
        {
            get { return structuralModelFromRfem5; }
        }

        /// <summary>
        /// The items set for the import (null: none set, the host's selection is taken).
        /// </summary>
        public ImportSelectionItems ImportItems
        {
            get { return importItems; }
        }

        private H.IModelData GetModelData()
        {
            if (model == null)
            {
                throw new InvalidOperationException("The link is not attached to a model of RFEM.");
            }
            return model.GetModelData();
        }

        /// <summary>
        /// Selects nothing in the host and forgets the items set for the import.
        /// </summary>
        public void ClearSelection()
        {
            H.IModelData data = GetModelData();
            data.SelectObjects(H.ModelObjectType.MemberObject, string.Empty);
            data.SelectObjects(H.ModelObjectType.NodeObject, string.Empty);
            importItems = null;
        }

        /// <summary>
        /// Selects the members and nodes in the host, and sets them for the import.
        /// </summary>
        public void SetSelectData(IList<int> members, IList<int> nodes)
        {
            H.IModelData data = GetModelData();
            data.SelectObjects(H.ModelObjectType.MemberObject, UnParseID(members));
            data.SelectObjects(H.ModelObjectType.NodeObject, UnParseID(nodes));
            FillSelectionForSynchronize(members, nodes);
        }

        /// <summary>
        /// Sets the members and nodes for the import (only these are taken).
        /// </summary>
        public void FillSelectionForSynchronize(IList<int> members, IList<int> nodes)
        {
            importItems = new ImportSelectionItems();
            importItems.All = false;
            foreach (int id in members ?? new List<int>())
            {
                importItems.Member1DId.Add(id);
            }
            foreach (int id in nodes ?? new List<int>())
            {
                importItems.NodeId.Add(id);
            }
        }

        /// <summary>
        /// The members and nodes selected in the host.
        /// </summary>
        public void GetSelectedNodes_Members(ref IList<int> members, ref IList<int> nodes)
        {
            H.IModelData data = GetModelData();
            data.EnableSelections(true);
            try
            {
                members = data.GetMembers().Select(m => m.No).ToList();
                nodes = data.GetNodes().Select(n => n.No).ToList();
            }
            finally
            {
                data.EnableSelections(false);
            }
        }

        public void GetSelectedMembers(ref IList<int> members)
        {
            members = GetSelectedMemberNumbers(GetModelData());
        }

        internal static IList<int> GetSelectedMemberNumbers(H.IModelData data)
        {
            data.EnableSelections(true);
            try
            {
                return data.GetMembers().Select(m => m.No).ToList();
            }
            finally
            {
                data.EnableSelections(false);
            }
        }

        /// <summary>
        /// The members given with the members that share a node with them, and the nodes of the
        /// members given (the nodes of their lines).
        /// </summary>
        public void GetSelectionItemsByMember1D(IList<int> members, ref IList<int> memberIDs, ref IList<int> nodeIDs)
        {
            H.IModelData data = GetModelData();
            var given = new HashSet<int>(members ?? new List<int>());
            var parser = new StructuralModelFromRfem5();
            IDictionary<int, IList<int>> lineNodes = data.GetLines().ToDictionary(l => l.No, l => parser.ParseID(l.NodeList));
            H.Member[] all = data.GetMembers();
            var nodes = new List<int>();
            foreach (H.Member member in all.Where(m => given.Contains(m.No)))
            {
                IList<int> onLine;
                if (lineNodes.TryGetValue(member.LineNo, out onLine))
                {
                    nodes.AddRange(onLine.Where(n => !nodes.Contains(n)));
                }
            }
            var result = new List<int>(given);
            foreach (H.Member member in all.Where(m => !given.Contains(m.No)))
            {
                IList<int> onLine;
                if (lineNodes.TryGetValue(member.LineNo, out onLine) && onLine.Any(nodes.Contains))
                {
                    result.Add(member.No);
                }
            }
            memberIDs = result;
            nodeIDs = nodes;
        }

        private static string UnParseID(IList<int> ids)
        {
            return string.Join(",", (ids ?? new List<int>()).Select(i => i.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
