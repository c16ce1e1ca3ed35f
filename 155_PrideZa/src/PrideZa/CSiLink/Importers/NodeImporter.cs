/*
 * Builds a node for a CSi model point id, reading the point's global Cartesian coordinates from
 * the model and scaling them by the converter's length factor. The node is named by its id, and
 * its position is logged at debug level.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.CSiLink.Utils;
using CSiAPIv1;
using System;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Importers
{
    internal class NodeImporter : BaseImporter<IIdeaNode>
    {
        // Static field for logger
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.importers.nodeimporter");
        public NodeImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
        {
        }

        private IdeaVector3D GetNodePosition(string id)
        {
            double x = 0;
            double y = 0;
            double z = 0;

            // Ids starting with "~" are read through the point element API, and all others through
            // the point object API. Both read in the "Global" coordinate system.
            if (id.StartsWith("~"))
            {
                Model.PointElm.GetCoordCartesian(id, ref x, ref y, ref z, "Global");

            }
            else
            {
                Model.PointObj.GetCoordCartesian(id, ref x, ref y, ref z, "Global");
            }


            // Each coordinate is multiplied by the same length factor; with a factor of 0.001, x =
            // 2500 becomes 2.5.
            return new IdeaVector3D(x * _converter.UC(UnitConverter.eUC.length), y = y * _converter.UC(UnitConverter.eUC.length), z = z * _converter.UC(UnitConverter.eUC.length));
        }


        public override IIdeaNode Create(string id)
        {
            var node =  new IdeaNode(id)
            {
                Name = id.ToString(),
                Vector = GetNodePosition(id)
            };
            ideaLogger.LogDebug($"Creating node with id '{id}' in position X({node.Vector.X}), Y({node.Vector.Y}), Z({node.Vector.Z})'");
            return node;
        }
    }
}    
