/*
 * Builds plate-to-plate connection command data from the input's connection parameters and, where
 * possible, sizes the plate by running an end-plate design on the selected beam. Design wraps
 * GetCmdData and returns null if anything throws. GetCmdData stores the parsed parameters in a
 * field that the two-argument GetNewPlateValues reads, so that overload relies on GetCmdData
 * having run first. For types other than Predesign, the one-argument overload passes the data
 * through unchanged before the same sizing step.
 */
using System;
using System.Linq;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Singletons;

namespace SyneLin.Connections.PDesign
{
	/// <summary>
	/// Plate2 plate strategy.
	/// </summary>
	public class Plate2PlateStrategy : PDStrategyBase
	{
		readonly IPDSettings _pDSettings;
		/// <summary>
		/// Replaced on each GetCmdData call and read by GetNewPlateValues for the selected beam and
		/// the fastening.
		/// </summary>
		IPlate2PlateParam plate2PlateConParam;
		/// <summary>
		/// Decides which beam cross sections are sized. A connected beam whose cross section it
		/// rejects leaves the plate data unchanged.
		/// </summary>
		static readonly CrossSectionPropertyMap crossSectionMap;

		/// <summary>
		/// Initializes a new instance of the <see cref="Plate2PlateStrategy"/> class.
		/// </summary>
		/// <param name="pDSettings">PDSettings.</param>
		public Plate2PlateStrategy(IPDSettings pDSettings)
		{
			_pDSettings = pDSettings;
		}

		/// <summary>
		/// Designs or modify end plate.
		/// </summary>
		/// <returns>The predesign data.</returns>
		/// <param name="pDInput">IPDInput.</param>
		/// <param name="preDesignType">PreCreate or PreDesign.</param>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			IPDDesignData output = null;
			try
			{
				var plate2PlateData = GetCmdData(pDInput, preDesignType);

				var pdd = PDDesignData.Create();
				pdd.SetCmdData(new IConnectionCmdData[] { plate2PlateData });

				output = pdd;
			}
			catch (Exception)
			{
				//logging is not necessary
			}

			return output;
		}

		/// <summary>
		/// Gets the cmd data.
		/// </summary>
		/// <returns>The plate to plate cmd data.</returns>
		/// <param name="pDInput">IPDInput.</param>
		/// <param name="preDesignType">PreCreate or PreDesigN.</param>
		IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			// When the parameters are of another kind, the result is null and the exception below
			// follows. Design swallows that exception and returns null.
			plate2PlateConParam = ConnParameters.FromString(pDInput) as IPlate2PlateParam;
			if (plate2PlateConParam == null)
			{
				throw new NotImplementedException(string.Format(Resources.KnownBugPreDesignTypeNotImplemented, preDesignType, GetType()));
			}

			Plate2PlateData newPlate2PlateData = null;

			var equalLengthPl = plate2PlateConParam as ICommandData<Plate2PlateData>;
			if (equalLengthPl != null)
			{
				// Calculation failures are swallowed here. In the Predesign branch the result then
				// stays null. In the other branch it keeps the pass-through data if only the
				// second call throws.
				try
				{
					if (preDesignType == PreDesignType.Predesign)
						newPlate2PlateData = GetNewPlateValues(equalLengthPl.GetCommandData(), pDInput);
					else
					{
						newPlate2PlateData = GetNewPlateValues(equalLengthPl.GetCommandData());
						newPlate2PlateData = GetNewPlateValues(newPlate2PlateData, pDInput);
					}
				}
				catch (Exception)
				{
					//logging is not necessary
				}
			}

			return newPlate2PlateData;
		}

		Plate2PlateData GetNewPlateValues(Plate2PlateData originalPlate)
		{
			return originalPlate;
		}

		Plate2PlateData GetNewPlateValues(Plate2PlateData originalPlate, IPDInput pDInput)
		{
			// Take(1) limits sizing to the first fastener grid that originates from the selected
			// beam. With no such grid, the data is returned untouched.
			var boltGrid = pDInput.PartsModel.AllFastenerGrids.Where(b => b.OriginType == plate2PlateConParam.SelectedBeam).Take(1);
			foreach (var grid in boltGrid)
			{
				var ccpList = grid.ConnectorGridParts;
				// Negative-volume parts are dropped, so only real plates feed the cleat capacity
				// and the base-plate search.
				var plates = ccpList.Select( c=> c.EndPlate).Where( p => p.ConnectionPartType != ConnectionPartType.NegativeVolume).ToArray();

				// The four tuple items are passed to DesignRigidConnector in the same order as the
				// connected-beam thicknesses below.
				var xyzwt = FasteningCalculator.ComputeSpacingValues(plate2PlateConParam.Fastening.BoltAssembly.Diameter, _pDSettings);
				double connectedBeamThickness = xyzwt.Item1;
				double connectedBeamFirstThickness = xyzwt.Item2;
				double connectedBeamSecondThickness = xyzwt.Item3;
				double connectedBeamWebThickness = xyzwt.Item4;

				var widthFlange = FasteningCalculator.ComputeCleatCapacity(plate2PlateConParam.Fastening, _pDSettings, false, plates);

				// Only the first base-material plate with a connector grid is used. The beam comes
				// from the first plate on that plate's first grid whose inner material is a
				// connected beam.
				foreach (var plate in plates.Where(p => p.ConnectionPartType == ConnectionPartType.GeneralBaseMaterial && p.ConnectorGrids.Count > 0).Take(1))
				{
					var connectedPlate = plate.ConnectorGrids[0].ConnectedParts.OfType<IPlate>().FirstOrDefault(p => p.InnerMaterial is IConnectedBeam);
					if (connectedPlate != null)
					{
						var beam = connectedPlate.InnerMaterial as IConnectedBeam;
						if (crossSectionMap.IsSupported(beam.CrossSection))
						{
							// The end plate starts from Reset(false) values, and the design fills
							// it in. Its results are then copied onto originalPlate.
							var endPlate = new EndPlateData();
							endPlate.Reset(false);

							// EndPlateRigid designs with the final flag set to true and every
							// other category except EndPlatePin uses false. EndPlatePin runs no
							// design, so the reset values are copied as they are.
							switch (pDInput.CategoryDesign)
							{
								case Category.EndPlateRigid:
									EndPlateStrategy.DesignRigidConnector(endPlate, _pDSettings, pDInput, beam, plate,
									                                      connectedBeamThickness, connectedBeamFirstThickness,
									                                      connectedBeamSecondThickness, connectedBeamWebThickness,
									                                      widthFlange, true);
									break;
								case Category.EndPlatePin:
									break;
								default:
									EndPlateStrategy.DesignRigidConnector(endPlate, _pDSettings, pDInput, beam, plate,
									                                      connectedBeamThickness, connectedBeamFirstThickness,
									                                      connectedBeamSecondThickness, connectedBeamWebThickness,
									                                      widthFlange, false);
									break;
							}

							originalPlate.Material = endPlate.Material;
							originalPlate.Thickness = endPlate.Thickness;
							// Each of the four fastening data slots takes the designed end plate's
							// value. The slot becomes null when the end plate has no fastenings.
							var d1l = originalPlate.Fastenings;
							var d1r = endPlate.Fastenings;
							d1l.Data1 = d1r == null ? null : d1r.Data1;
							var d2l = originalPlate.Fastenings;
							var d2r = endPlate.Fastenings;
							d2l.Data2 = d2r == null ? null : d2r.Data2;
							var d3l = originalPlate.Fastenings;
							var d3r = endPlate.Fastenings;
							d3l.Data3 = d3r == null ? null : d3r.Data3;
							var d4l = originalPlate.Fastenings;
							var d4r = endPlate.Fastenings;
							d4l.Data4 = d4r == null ? null : d4r.Data4;

							// Weld thicknesses, offsets and plate size follow the designed end
							// plate, as material and thickness did above.
							originalPlate.MemberFlangesWeld.Thickness = endPlate.MemberFlangesWeld.Thickness;
							originalPlate.MemberWebWeld.Thickness = endPlate.MemberWebWeld.Thickness;
							originalPlate.OffsetTop = endPlate.OffsetTop;
							originalPlate.OffsetBottom = endPlate.OffsetBottom;
							originalPlate.Width = endPlate.Width;
							originalPlate.Height = endPlate.Height;
						}
					}
				}
			}
			return originalPlate;
		}
	}
}
