/*
 * Fills in the weld throats and notes of a cut-beam connection's pre-design result from the
 * account's command data. Design calls GetCmdData, which casts the input account to the cut-beam
 * parameter and stores it, with its beam and part, in fields. It then runs either the pre-design
 * or the initial-design calculation on the command snapshot. Both calculations read those fields,
 * so GetCmdData must run first. Exceptions are swallowed, so a failed design yields null rather
 * than throwing.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using System;
using System.Linq;

namespace SyneLin.Connections.PDesign
{
	public class CutBeamStrategy : PDStrategyBase
	{
		private readonly IPDSettings _pDSettings;
		/// <summary>
		/// Set by each GetCmdData call and read by the calculation methods, so the instance keeps
		/// state from its last call.
		/// </summary>
		private ICutBeamParam _cutBeamParam;
		private IConnectedBeam _connectedBeam;
		private IConnectionPart _connectionPart;
		public CutBeamStrategy(IPDSettings pDSettings) : base()
		{
			_pDSettings = pDSettings;
		}
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			// Stays null when GetCmdData throws, for example when the account is not a cut-beam
			// parameter.
			PDDesignData result = null;
			try
			{
				var newCmd = GetCmdData(pDInput, preDesignType);
				PDDesignData pdDesignOutput = new PDDesignData();
				pdDesignOutput.Init(newCmd);
				result = pdDesignOutput;
			}
			catch (Exception)
			{
			}
			return result;
		}

		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			_cutBeamParam = pDInput.Account as ICutBeamParam;
			if (_cutBeamParam == null)
			{
				throw new InvalidOperationException("PreDesignEquationUpdate: " + preDesignType + ", " + GetType()); // only CutBeam can be used inside
			}
			_connectedBeam = _cutBeamParam.GetBeamTheory();
			_connectionPart = _cutBeamParam.GetPart();

			CutBeamData newCmdData = null;
			// An account that does not expose CutBeamData as command data gives null, and so does
			// a calculation that throws.
			if (_cutBeamParam is ICommandData<CutBeamData> c)
			{
				try
				{
					if (preDesignType == PreDesignType.Predesign)
						newCmdData = CalculatePreDesignEquations(c.GetCommand(), pDInput);
					else
						newCmdData = CalculateInitDesignEquations(c.GetCommand(), pDInput);
				}
				catch (Exception)
				{
				}
			}
			return newCmdData;
		}

		public CutBeamData CalculateInitDesignEquations(CutBeamData newCutBeamData, IPDInput pDInput)
		{
			var sidesCWeldsModel = pDInput.ConnectionData.GetWelds();
			// Finds the weld model whose parameter equals the account's R weld, and below the one
			// equal to its S weld; either is null when nothing matches.
			var maxRWeld = sidesCWeldsModel?.Values?.Where(w =>
				{
					return w.GetWeldDataParam() == _cutBeamParam?.GetWeldR();
				})?.FirstOrDefault();
			var sidesRWeldsModel = pDInput.ConnectionData.GetWelds();
			var maxSWeld = sidesRWeldsModel?.Values?.Where(w =>
			{
				return w.GetWeldDataParam() == _cutBeamParam?.GetWeldS();
			})?.FirstOrDefault();

			double? weldThroat = 0.0;
			double? weldThroatS = 0.0;
			string noteText = string.Empty;
			string noteTextS = string.Empty;
			// Each call returns whether its weld was found, and if so it has already written that
			// side's throat, note and weld type.
			var weldTackRValid = CalculateWeldTack(maxRWeld, newCutBeamData.GetR(), pDInput, ref weldThroat, ref noteText);
			var weldtTackSValid = CalculateWeldTack(maxSWeld, newCutBeamData.GetS(), pDInput, ref weldThroatS, ref noteTextS);

			// When only one side found its weld, the other side takes that side's throat, note and
			// single-fillet type; e.g. S found with throat 4 and R not found sets R's S value to
			// 4. When both or neither are found nothing more changes.
			if (!weldTackRValid && weldtTackSValid)
			{
				//Set the relevant result to newCutBeamData
				newCutBeamData.GetR().SetS((double)weldThroatS);
				newCutBeamData.GetR().SetSNote(noteTextS);
				newCutBeamData.GetR().SetWeldTypeCode(WeldTypeCode.FilletSingle);
			}
			else if (weldTackRValid && !weldtTackSValid)
			{
				newCutBeamData.GetS().SetS((double)weldThroat);
				newCutBeamData.GetS().SetSNote(noteText);
				newCutBeamData.GetS().SetWeldTypeCode(WeldTypeCode.FilletSingle);
			}
			return newCutBeamData;
		}

		public CutBeamData CalculatePreDesignEquations(CutBeamData newCutBeamData, IPDInput pDInput)
		{
			(var currentMaxRWeldColl, var currentMaxSWeldColl) = DesignLogicBase.GetWeldToCalculateLengthS(pDInput.ConnectionData, _cutBeamParam.GetWeld(), _connectedBeam, false);
			var currentMaxRWeld = currentMaxRWeldColl?.FirstOrDefault();
			var currentMaxSWeld = currentMaxSWeldColl?.FirstOrDefault();

			if (currentMaxRWeld != null || currentMaxSWeld != null)
			{
				string commentR = string.Empty;
				string commentS = string.Empty;
				// CSA is grouped with EN here, so both codes get the resistance-used warnings.
				bool isEn = pDInput.CodeType == CodeType.CsaStandard || pDInput.CodeType == CodeType.En;
				if (isEn)
				{
					commentR = currentMaxRWeld != null ? STLang.Format(LanguageResources.EN_1993_1_2_WARNING_ResistanceUsed_Name.GetString(), currentMaxRWeld.GetData().GetWeldTypeCode()) : string.Empty;
					commentS = currentMaxSWeld != null ? STLang.Format(LanguageResources.EN_1993_1_2_WARNING_ResistanceUsed_Name.GetString(), currentMaxSWeld.GetData().GetWeldTypeCode()) : string.Empty;

					// A side without its own weld borrows the other side's warning, in line with
					// the throat fallback below.
					if (commentR.IsNullOrEmpty() && !commentS.IsNullOrEmpty())
						commentR = commentS;
					if (commentS.IsNullOrEmpty() && !commentR.IsNullOrEmpty())
						commentS = commentR;
				}

				// Each side uses its own weld, or the other side's weld when its own is missing,
				// so one found weld sets both throats.
				var valR = ConnectionUtils.CalculateMaxAllowableThroat(currentMaxRWeld ?? currentMaxSWeld, _pDSettings, pDInput.CodeType, WeldDesignApproach.Resistance, WeldLoadType.Normal);
				newCutBeamData.GetR().SetS((double)valR);
				var valS = ConnectionUtils.CalculateMaxAllowableThroat(currentMaxSWeld ?? currentMaxRWeld, _pDSettings, pDInput.CodeType, WeldDesignApproach.Resistance, WeldLoadType.Normal);
				newCutBeamData.GetS().SetS((double)valS);
				if (isEn)
				{
					newCutBeamData.GetR().SetSNote(commentR);
					newCutBeamData.GetS().SetSNote(commentS);
				}
			}
			return newCutBeamData;
		}

		/// <summary>
		/// Calculates th weld throat
		/// </summary>
		private bool CalculateWeldTack(IWeld foundMaxWeld, WeldData weldData, IPDInput pDInput, ref double? weldThroat, ref string note)
		{
			if (foundMaxWeld != null)
			{
				foundMaxWeld.SetWeldTypeCode(WeldTypeCode.FilletSingle);
				weldData.SetWeldTypeCode(WeldTypeCode.FilletSingle);
				weldThroat = ConnectionUtils.CalculateMaxAllowableThroat(foundMaxWeld, _pDSettings, pDInput.CodeType, WeldDesignApproach.Resistance, WeldLoadType.Normal);
				// Falls back to the data's existing A value when no throat is computed.
				weldData.SetS(weldThroat.HasValue ? weldThroat.Value : weldData.GetA());

				if (pDInput.CodeType == CodeType.En || pDInput.CodeType == CodeType.CsaStandard)
				{
					// For EN and CSA the note is the text that the weld's material lookup returns.
					note = foundMaxWeld.GetMaterial(out IMaterial mat);
					weldData.SetSNote(note);
				}
				return true;
			}

			return false;
		}
	}
}
