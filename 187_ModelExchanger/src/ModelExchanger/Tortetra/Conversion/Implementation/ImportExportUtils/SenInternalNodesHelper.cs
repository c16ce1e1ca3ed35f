/*
 * Collects the internal nodes held by SEN model objects into a flat list of internal node records.
 * Each record copies the name, id and coordinates of one point connection and keeps a link back to
 * the object that holds it. A null model, a model with no objects, or one with no objects that
 * hold internal nodes gives an empty list, never null.
 */
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System.Collections.Generic;
using System.Linq;
using DataModelDataAccess;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils
{
    public class SenInternalNodesHelper : ISenInternalNodesHelper
    {
        public IReadOnlyList<SenStructuralPointConnectionAsInternalNode> CreateInternalNodesForImport(SenModel senModel)
        {
            var result = new List<SenStructuralPointConnectionAsInternalNode>();
            if (senModel?.AllObjects?.Any() != true)
            {
                return result;
            }

            var internalNodesHardLinks = senModel.AllObjects.OfType<ISenIHasInternalNodes>()
                .ToList();

            if (internalNodesHardLinks?.Any() != true)
            {
                return result;
            }

            // The result follows the order of AllObjects, then the order of each object's
            // InternalNodes.
            foreach (ISenIHasInternalNodes internalNodeHardLink in internalNodesHardLinks)
            {
                foreach (SenStructuralPointConnection senStructuralPointConnection in internalNodeHardLink.InternalNodes)
                {
                    // A node listed under two parents gives two records, one per Parent, with the
                    // same Id.
                    result.Add(new SenStructuralPointConnectionAsInternalNode
                    {
                        Name = senStructuralPointConnection.Name,
                        Id = senStructuralPointConnection.Id,
                        X = senStructuralPointConnection.X,
                        Y = senStructuralPointConnection.Y,
                        Z = senStructuralPointConnection.Z,
                        Parent = internalNodeHardLink
                    });
                }
            }

            return result;
        }
    }
}
