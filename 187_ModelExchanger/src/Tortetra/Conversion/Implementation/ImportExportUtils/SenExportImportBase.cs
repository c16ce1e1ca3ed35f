/*
 * Drives a generic conversion of a whole model between two representations. ConvertModel takes
 * types one at a time from the queue made by the dependency tree service and skips excluded ones.
 * It translates each remaining type into the type used to query the source and asks the subclass
 * for that type's objects. Each object is mapped through the object mapper and handed back to the
 * subclass to add to the new model. Subclasses supply the lookup and add steps, and may override
 * exclusion, type translation and error wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Helpers;
using CSInfrastructure.Mappers;
using ModelExchanger.Tortetra.Conversion.Contracts;
using ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace Tortetra.Conversion.Implementation.ImportExportUtils
{
    public abstract class SenExportImportBase<TFromInterface, TToInterface, TFromModel, TToModel>
        where TFromInterface : class, IHasName
        where TToInterface : class, IHasName
        where TFromModel : class, new()
        where TToModel : class, new()       
    {
        protected readonly IObjectMapper Mapper;        
        /// <summary>
        /// Built in the constructor from the attribute helper; the queue from its MakeTree sets the
        /// order in which types are processed.
        /// </summary>
        protected readonly ISenModelDependencyTreeService dependencyTreeMaker;

        protected SenExportImportBase(IObjectMapper mapper, IDependsOnAttributeHelper dependsOnAttributeHelper)
        {            
            Mapper = Guard.IsNotNull(mapper, nameof(mapper));
            Guard.IsNotNull(dependsOnAttributeHelper, nameof(dependsOnAttributeHelper));
            dependencyTreeMaker = new SenModelDependencyTreeService(dependsOnAttributeHelper);
        }

        protected abstract System.Collections.Generic.IEnumerable<TFromInterface> ObjectsForTypeCallBack(TFromModel fromModel, Type analysisType);

        protected abstract void AddObjectCallBack(TToModel toModel, TToInterface data);


        /// <summary>
        /// Indicates whether type for export is marked as Excluded
        /// </summary>
        /// <param name="typeForJob"></param>
        protected virtual bool IsSenTypeExcluded(Type typeForJob)
        {
            // The two listed types are skipped entirely, so none of their objects reach the
            // mapper.
            return typeForJob == typeof(SenLayer) || typeForJob == typeof(SenStructuralPointConnectionAsInternalNode);
        }

        protected virtual Type GetCorrespondingToType(Type senTypeForJob)
        {
            // The default keeps the type unchanged; an override that returns null makes
            // ConvertModel throw.
            return senTypeForJob;
        }

        protected virtual Exception PrepareErrorMessage(TFromInterface fromItem, TFromModel fromModel, TToModel toModel, Exception ex)
        {            
            // The name is read with ?., so a null item still yields a message, and the caught
            // exception is kept as the inner exception.
            return new Exception("Exception during mapping " + fromItem?.Name + " " + Environment.NewLine + " " + ex.Message, ex);           
        }

        protected TToModel ConvertModel(TFromModel fromModel)
        {
            TToModel toModel = new TToModel();
                        
            Queue<Type> typeForTraversalQueue = dependencyTreeMaker.MakeTree();

            while (typeForTraversalQueue.Count > 0)
            {
                Type senTypeForJob = typeForTraversalQueue.Dequeue();
                if (IsSenTypeExcluded(senTypeForJob))
                    continue;

                Type correspondingCoreType = GetCorrespondingToType(senTypeForJob);
                if (correspondingCoreType == null)
                    throw new Exception("Unable to find matching type in core model for type " + senTypeForJob.Name);
                
                // Materialized to an array so items can be indexed. A failure in the callback
                // happens outside the try and is not wrapped.
                var objectsForType = ObjectsForTypeCallBack(fromModel, correspondingCoreType).ToArray();

                // Reset for each type, so the error wrapper receives the item that was being
                // mapped when the exception arose.
                TFromInterface processedItem = null;
                try
                {
                    for (int i = 0; i < objectsForType.Count(); i++)
                    {
                        processedItem = objectsForType[i];
                        TToInterface analysisItem = Mapper.Map<TToInterface>(processedItem);
                        if (analysisItem == null)
                        {
                            // This exception is thrown inside the try, so it also reaches
                            // PrepareErrorMessage and gets wrapped.
                            throw new Exception(string.Format("Unable to map {0} ({1}) to {2}", typeof(TFromInterface), processedItem.GetType().Name, typeof(TToInterface)));
                        }
                        AddObjectCallBack(toModel, analysisItem);
                    }
                }
                catch (Exception ex)
                {
                    throw PrepareErrorMessage(processedItem, fromModel, toModel, ex);
                }               
            }

            return toModel;
        }
    }
}
