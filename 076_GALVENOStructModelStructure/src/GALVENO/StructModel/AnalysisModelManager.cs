using Perst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Stores properties of analysis models.
	/// </summary>
	[SyneLin.BriviDex.BriviDexIgnoreClass]
	public class AnalysisModelManager : Persistent, IAnalysisModelManager
	{
		/// <summary>
		/// Descriptors live in a Perst link, so membership changes are stored with this object.
		/// </summary>
		Link<AnalysisModelDescriptor> analysisModelDescriptors;
		
		#region constructors

		public AnalysisModelManager(Storage storage)
		{
			this.analysisModelDescriptors = storage.CreateLink<AnalysisModelDescriptor>();
		}

		#endregion
		#region properites


		/// <summary>
		/// Gets number of descriptors
		/// </summary>
		public int Count
		{
			get => ((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Count;
		}

		/// <summary>
		/// All descriptors
		/// </summary>
		public IEnumerable<IAnalysisModelDescriptor> AnalysisModelDescriptors
		{
			get => analysisModelDescriptors;
		}

		public IAnalysisModelDescriptor AnalysisModelDescriptorData
		{
			// Returns the first descriptor; an empty link has no element at index 0.
			get => analysisModelDescriptors.Get(0);
		}

		#endregion properites

		#region public methods

		/// <summary>
		/// Add descriptor to current model
		/// </summary>
		/// <param name="descriptor">Descriptor</param>
		public void AddDescriptor(IAnalysisModelDescriptor descriptor)
		{
            ((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Add(descriptor as AnalysisModelDescriptor);
			this.Modify();
		}

		/// <summary>
		/// Returns iom models for specified type.
		/// </summary>
		/// <param name="type">Type of model</param>
		/// <returns>Corresponding Descriptor list </returns>
		public IEnumerable<IAnalysisModelDescriptor> GetDescriptors(AnalysisType type)
		{
			return analysisModelDescriptors.Where<AnalysisModelDescriptor>(d =>
			{
				return AnalysisTypeHelper.IsSubset(d.AnalysisType, type);
			});
		}

		/// <summary>
		/// Remove specified models by type
		/// </summary>
		/// <param name="type">Type of the models to remove</param>
		public void RemoveDescriptors(AnalysisType type)
		{
            // Materialized first so the link is not modified while being enumerated.
            analysisModelDescriptors.Where(d => AnalysisTypeHelper.IsSubset(d.AnalysisType, type)).ToList()
                .ForEach(d => ((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Remove(d));
            this.Modify();
        }

		/// <summary>
		/// Remove all models
		/// </summary>
		public void RemoveAllDescriptors()
		{
            ((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Clear();
            this.Modify();
		}

		/// <summary>
		/// Remove specified MD descriptor ID
		/// </summary>
		/// <param name="descriptor">MD descriptor ID</param>
		public void RemoveDescriptor(IAnalysisModelDescriptor descriptor)
		{
			// Absent descriptors return early so the manager is not marked modified.
			if (!((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Contains((AnalysisModelDescriptor)descriptor))
			{
				return;
			}

            ((ICollection<AnalysisModelDescriptor>)analysisModelDescriptors).Remove((AnalysisModelDescriptor)descriptor);
            this.Modify();
		}

		#endregion

		#region Nested class
		
		/// <summary>
		/// Helper class.
		/// </summary>
		private static class AnalysisTypeHelper
		{
			public static bool IsSubset(AnalysisType part, AnalysisType entire)
			{
				// Flag subset test: part counts only if every bit it has is also in entire, e.g.
				// 0b01 within 0b11.
				return (part | entire) == entire;
			}
		}
		#endregion Nested class
	}
}
