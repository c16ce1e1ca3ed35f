/*
 * Pairs a weld with the plate returned as its plastic representation, so the pair can pass through
 * model-item interfaces.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System;

	using GALVENO;
	using GALVENO.DataModel;

	using SyneLin.Connections.Model;

	public class PlasticWeldPlateVM : IModelItem
    {
        #region Fields

        private IWeld weld;
		private IPlate plate;
		#endregion Fields

		#region Constructors

		public PlasticWeldPlateVM(IWeld weld, IPlate plate)
        {
            this.weld = weld;
            this.plate = plate;
        }

        #endregion Constructors

        #region Properties

        public IWeld Weld => weld;

        public IPlate PlasticWeldRepresentation => plate;

        #endregion Properties

        /// <summary>
        /// The model-item members are minimal: an empty container id, settable Id and Name, Modify
        /// and NotifyAllChanges that do nothing, and a CompareTo that treats every item as equal.
        /// </summary>
        public Guid ContainerID
        {
            get { return Guid.Empty; }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public void Modify()
        {
        }

        public void NotifyAllChanges()
        {
        }

        public int CompareTo(object obj)
        {
            return 0;
        }
    }
}
