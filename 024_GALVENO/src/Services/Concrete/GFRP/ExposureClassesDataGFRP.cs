/*
 * Records which concrete exposure classes apply to a GFRP project. There are five environment
 * groups (carbonation, chlorides, sea chlorides, freeze attack, chemical attack), each with an
 * on/off flag and a chosen class, plus a NoCorrosion flag that overrides them. ExposureClasses
 * turns the flags into a list, and MinExposureClass, MaxExposureClass and ToString all read that
 * list. Turning any group flag on clears NoCorrosion through NoCorrosionCheckSet. Turning
 * NoCorrosion on leaves the group flags as they are and only hides them from the list. Every
 * setter acts only on a real change, then calls NotifyAllChanges and raises its own
 * property-changed notification.
 */
namespace GALVENO.Services.Concrete.GFRP
{
	using GALVENO.DataModel;
	using GALVENO.Services.Setup.Concrete.GFRP;
	using System.Collections.Generic;
	using System.Linq;

	/// <inheritdoc cref="IExposureClassesDataGFRP" />
	public class ExposureClassesDataGFRP : PersistentBase, IExposureClassesDataGFRP
	{
		private bool noCorrosionCheck;
		private bool carbonationCheck;
		private ExposureClassGFRP carbonation;
		private bool chloridesCheck;
		private ExposureClassGFRP chlorides;
		private bool chloridesFromSeaCheck;
		private ExposureClassGFRP chloridesFromSea;
		private bool freezeAttackCheck;
		private ExposureClassGFRP freezeAttack;
		private bool chemicalAttackCheck;
		private ExposureClassGFRP chemicalAttack;

		/// <summary>
		/// Defaults: carbonation (XC2) and chlorides (XD2) are active, the other groups are off
		/// with their classes preset, and NoCorrosion is off. Fields are written directly, so no
		/// notifications fire.
		/// </summary>
		public ExposureClassesDataGFRP()
		{
			this.noCorrosionCheck = false;
			this.carbonationCheck = true;
			this.carbonation = ExposureClassGFRP.XC2;
			this.chloridesCheck = true;
			this.chlorides = ExposureClassGFRP.XD2;
			this.chloridesFromSeaCheck = false;
			this.chloridesFromSea = ExposureClassGFRP.XS2;
			this.freezeAttackCheck = false;
			this.freezeAttack = ExposureClassGFRP.XF2;
			this.chemicalAttackCheck = false;
			this.chemicalAttack = ExposureClassGFRP.XA2;
		}

		/// <summary>
		/// Fields start at CLR defaults here (false and the enum's zero value), not at the
		/// parameterless defaults. Each guarded setter therefore fires only where the source
		/// differs from those. For example, a default source's CarbonationCheck of true is stored
		/// and notified.
		/// </summary>
		public ExposureClassesDataGFRP(ExposureClassesDataGFRP source)
		{
			CarbonationCheck = source.CarbonationCheck;
			Carbonation = source.Carbonation;
			ChloridesCheck = source.ChloridesCheck;
			Chlorides = source.Chlorides;
			ChloridesFromSeaCheck = source.ChloridesFromSeaCheck;
			ChloridesFromSea = source.ChloridesFromSea;
			FreezeAttackCheck = source.FreezeAttackCheck;
			FreezeAttack = source.FreezeAttack;
			ChemicalAttackCheck = source.ChemicalAttackCheck;
			ChemicalAttack = source.ChemicalAttack;
			// Copied last, since setting a check flag clears NoCorrosionCheck.
			NoCorrosionCheck = source.NoCorrosionCheck;
		}

		#region NoCorrosionCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.NoCorrosionCheck" />
		public bool NoCorrosionCheck
		{
			get
			{
				return this.noCorrosionCheck;
			}

			set
			{
				if (value != this.noCorrosionCheck)
				{
					this.noCorrosionCheck = value;
					// Turning this on does not clear the group flags; ExposureClasses only ignores
					// them while it is set. Turning it off again restores the earlier list.
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(NoCorrosionCheck));
				}
			}
		}
		#endregion

		#region CarbonationCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.CarbonationCheck" />
		public bool CarbonationCheck
		{
			get
			{
				return this.carbonationCheck;
			}

			set
			{
				if (value != this.carbonationCheck)
				{
					this.carbonationCheck = value;
					// Only a true value clears NoCorrosion. Turning a group off never turns
					// NoCorrosion back on, so with every flag off the list ends up empty.
					NoCorrosionCheckSet(value);
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(CarbonationCheck));
				}
			}
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.Carbonation" />
		public ExposureClassGFRP Carbonation
		{
			get
			{
				return this.carbonation;
			}

			set
			{
				if (value != this.carbonation)
				{
					this.carbonation = value;
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(Carbonation));
				}
			}
		}
		#endregion

		#region ChloridesCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.ChloridesCheck" />
		public bool ChloridesCheck
		{
			get
			{
				return this.chloridesCheck;
			}

			set
			{
				if (value != this.chloridesCheck)
				{
					this.chloridesCheck = value;
					NoCorrosionCheckSet(value);
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(ChloridesCheck));
				}
			}
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.Chlorides" />
		public ExposureClassGFRP Chlorides
		{
			get
			{
				return this.chlorides;
			}

			set
			{
				if (value != this.chlorides)
				{
					this.chlorides = value;
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(Chlorides));
				}
			}
		}
		#endregion

		#region ChloridesFromSeaCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.ChloridesFromSeaCheck" />
		public bool ChloridesFromSeaCheck
		{
			get
			{
				return this.chloridesFromSeaCheck;
			}

			set
			{
				if (value != this.chloridesFromSeaCheck)
				{
					this.chloridesFromSeaCheck = value;
					NoCorrosionCheckSet(value);
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(ChloridesFromSeaCheck));
				}
			}
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.ChloridesFromSea" />
		public ExposureClassGFRP ChloridesFromSea
		{
			get
			{
				return this.chloridesFromSea;
			}

			set
			{
				if (value != this.chloridesFromSea)
				{
					this.chloridesFromSea = value;
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(ChloridesFromSea));
				}
			}
		}
		#endregion

		#region FreezeAttackCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.FreezeAttackCheck" />
		public bool FreezeAttackCheck
		{
			get
			{
				return this.freezeAttackCheck;
			}

			set
			{
				if (value != this.freezeAttackCheck)
				{
					this.freezeAttackCheck = value;
					NoCorrosionCheckSet(value);
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(FreezeAttackCheck));
				}
			}
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.FreezeAttack" />
		public ExposureClassGFRP FreezeAttack
		{
			get
			{
				return this.freezeAttack;
			}

			set
			{
				if (value != this.freezeAttack)
				{
					this.freezeAttack = value;
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(FreezeAttack));
				}
			}
		}
		#endregion

		#region ChemicalAttackCheck

		/// <inheritdoc cref="IExposureClassesDataGFRP.ChemicalAttackCheck" />
		public bool ChemicalAttackCheck
		{
			get
			{
				return this.chemicalAttackCheck;
			}

			set
			{
				if (value != this.chemicalAttackCheck)
				{
					this.chemicalAttackCheck = value;
					NoCorrosionCheckSet(value);
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(ChemicalAttackCheck));
				}
			}
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.ChemicalAttack" />
		public ExposureClassGFRP ChemicalAttack
		{
			get
			{
				return this.chemicalAttack;
			}

			set
			{
				if (value != this.chemicalAttack)
				{
					this.chemicalAttack = value;
					this.NotifyAllChanges();
					this.NotifyPropertyChanged(nameof(ChemicalAttack));
				}
			}
		}

		#endregion

		#region Methods

		/// <inheritdoc cref="IExposureClassesDataGFRP.ExposureClasses()" />
		public IList<ExposureClassGFRP> ExposureClasses()
		{
			// Groups are added in a fixed order: carbonation, chlorides, sea chlorides, freeze,
			// chemical. The defaults give [XC2, XD2]. With NoCorrosion on the result is
			// [NoCorrosion] whatever the group flags say, and with every flag off it is empty.
			IList<ExposureClassGFRP> listExposures = new List<ExposureClassGFRP>();
			if (NoCorrosionCheck)
			{
				listExposures.Add(ExposureClassGFRP.NoCorrosion);
			}
			else
			{
				if (CarbonationCheck)
				{
					listExposures.Add(Carbonation);
				}

				if (ChloridesCheck)
				{
					listExposures.Add(Chlorides);
				}

				if (ChloridesFromSeaCheck)
				{
					listExposures.Add(ChloridesFromSea);
				}

				if (FreezeAttackCheck)
				{
					listExposures.Add(FreezeAttack);
				}

				if (ChemicalAttackCheck)
				{
					listExposures.Add(ChemicalAttack);
				}
			}

			return listExposures;
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.MinExposureClass()" />
		public ExposureClassGFRP MinExposureClass()
		{
			// Min compares the enum's underlying values. An empty list, which arises only when
			// every flag is off, maps to NoCorrosion, because Min over an empty sequence of a
			// value type throws.
			var list = this.ExposureClasses();
			if (list.Count < 1)
			{
				return ExposureClassGFRP.NoCorrosion;
			}

			return list.Min();
		}

		/// <inheritdoc cref="IExposureClassesDataGFRP.MaxExposureClass()" />
		public ExposureClassGFRP MaxExposureClass()
		{
			// This uses the same empty-list guard as MinExposureClass. For example, with
			// carbonation and chemical attack on, it returns whichever of the two selected classes
			// has the larger underlying value.
			var list = this.ExposureClasses();
			if (list.Count < 1)
			{
				return ExposureClassGFRP.NoCorrosion;
			}

			var max = list.Max();
			return max;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Joins the names in ExposureClasses order, so the defaults give "XC2, XD2". An empty
			// list prints the NoCorrosion name instead.
			string retvalExposures = "";
			var exposures = this.ExposureClasses();
			if (exposures.Count < 1)
			{
				return ExposureClassGFRP.NoCorrosion.ToString();
			}

			exposures.OrderBy(c => c);
			foreach (ExposureClassGFRP exposure in exposures)
			{
				retvalExposures = retvalExposures + exposure.ToString();

				// The separator is skipped for any entry equal to the final entry, so the string
				// has no trailing comma.
				if (exposures.Last() != exposure)
				{
					retvalExposures = retvalExposures + ", ";
				}
			}

			return retvalExposures;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			// Compares all eleven stored values one by one and returns false at the first
			// mismatch. Objects of any other type fall back to base equality.
			if (obj is ExposureClassesDataGFRP)
			{
				var exposureData = obj as ExposureClassesDataGFRP;
				if (this.NoCorrosionCheck != exposureData.NoCorrosionCheck)
				{
					return false;
				}

				if (this.CarbonationCheck != exposureData.CarbonationCheck)
				{
					return false;
				}

				if (this.Carbonation != exposureData.Carbonation)
				{
					return false;
				}

				if (this.ChloridesCheck != exposureData.ChloridesCheck)
				{
					return false;
				}

				if (this.Chlorides != exposureData.Chlorides)
				{
					return false;
				}

				if (this.ChloridesFromSeaCheck != exposureData.ChloridesFromSeaCheck)
				{
					return false;
				}

				if (this.ChloridesFromSea != exposureData.ChloridesFromSea)
				{
					return false;
				}

				if (this.FreezeAttackCheck != exposureData.FreezeAttackCheck)
				{
					return false;
				}

				if (this.FreezeAttack != exposureData.FreezeAttack)
				{
					return false;
				}

				if (this.ChemicalAttackCheck != exposureData.ChemicalAttackCheck)
				{
					return false;
				}

				if (this.ChemicalAttack != exposureData.ChemicalAttack)
				{
					return false;
				}

				return true;
			}

			return base.Equals(obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Writes the field directly, so no NoCorrosionCheck notification is raised here. The
		/// calling setter then calls NotifyAllChanges.
		/// </summary>
		private void NoCorrosionCheckSet(bool newValue)
		{
			if (newValue)
			{
				this.noCorrosionCheck = false;
			}
		}
		#endregion
	}
}
