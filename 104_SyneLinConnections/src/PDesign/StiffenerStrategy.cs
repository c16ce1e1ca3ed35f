/*
 * Builds the data for one stiffener from a pre-design request by reading the stiffener parameter,
 * its connected beam and its optional connected part. Design wraps the result of GetCmdData in a
 * design-data container, and GetCmdData first sets the shared fields and then runs the init
 * equations, plus the pre-design equations for any type other than Predesign. The init pass sets a
 * default slope, thickness, weld size and, for circular hollow beams, a length. The pre-design
 * pass replaces the thickness with that of the governing plate and the weld size with the largest
 * weld strength-check result.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Linq;
using System.Collections.Generic;
using GALVENO;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.ApplicationSettings.PreDesign;

namespace SyneLin.Connections.PDesign
{
  public class StiffenerStrategy : PDStrategyBase
  {

    /// <summary>
    /// Supplies the rounding preferences and is passed on to the weld strength checks.
    /// </summary>
    private readonly IPDSettings _pDSettings;
    /// <summary>
    /// GetCmdData sets these three fields, and both equation methods read them, so those methods
    /// must run only after GetCmdData.
    /// </summary>
    private IStiffenerParam _stiffenerParam;
    private IConnectedBeam _connectedBeam;
    private IConnectionPart _connectedPart;


    public StiffenerStrategy(IPDSettings pDSettings) : base()
    {
      _pDSettings = pDSettings;
    }

    public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
    {
      IPDDesignData datapredesign = null;
      // Any exception from GetCmdData, including its NotSupportedException, is swallowed here, so
      // the caller receives null.
      try
      {
        IConnectionCmdData datareference = GetCmdData(pDInput, preDesignType);
        if (datareference == null)
        {
          return null;
        }

        PDDesignData pddata = new PDDesignData();
        pddata.Add(new IConnectionCmdData[] { datareference });
        datapredesign = pddata;              
      }
      catch(Exception)
      {
      }
      return datapredesign;
    }

    public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
    {
      _stiffenerParam = pDInput.Parameter as IStiffenerParam;
      if (_stiffenerParam == null)
      {
        throw new NotSupportedException("The type of predesign" + preDesignType + " is unsupported");
      }

      _connectedBeam = _stiffenerParam.ConnectedBeam;
      _connectedPart = _stiffenerParam.ConnectedPart;

      StiffenerData init = null;    
      // Only a parameter that also implements ICommandData<StiffenerData> produces data; otherwise
      // null is returned.
      var res = _stiffenerParam as ICommandData<StiffenerData>;
      if (res != null)
      {
        // An exception in either equation pass leaves init at null or at the init result.
        try
        {
          if (preDesignType == PreDesignType.Predesign)
          {
            // Plain Predesign works on a clone and keeps only the init defaults.
            init = CalculateInitDesignEquations(res.CloneT<StiffenerData>(), pDInput);
          }
          else
          {
            init = CalculateInitDesignEquations(res.CloneT<StiffenerData>(), pDInput);
            // Init equations run first and the pre-design equations run last, so the computed
            // thickness and weld size replace the init values; the init slope is kept.
            init = CalculatePreDesignEquations(init, pDInput);
          }
        }
        catch (Exception)
        {

        }
      }

      return init;
    }

    private bool WherePlate(IPlate plate)
    {
      // Used as the predicate for finding the plate owned by the current stiffener parameter.
      return plate.Owner == _stiffenerParam;
    }

    internal static bool IsStiffenerPlate(IPlate plate)
    {
      return plate != null && (plate.PartType == ConnectionPartType.Stiffener || plate.PartType == ConnectionPartType.Rib);
    }

    public StiffenerData CalculateInitDesignEquations(StiffenerData newStiffenerData, IPDInput pDInput)
    {
      // Takes the material from the first plate of the connected beam; an empty plate set throws
      // here.
      IMatSteel steel = _connectedBeam.Plates.Values.First().Material as IMatSteel;
      if (steel != null)
      {
        string name = string.Format("", steel.MatCode);
        newStiffenerData.Material = name; 

        if (pDInput.CodeType == CodeType.CSA3SeriesLibrary || pDInput.CodeType == CodeType.NBN)
        {
          newStiffenerData.WeldData.Material = name;
        }
      }

      // The slope is zero whenever a connected part exists or the beam is a slice; otherwise it
      // depends on the rounding preference.
      if (_connectedPart == null)
      {
        if (_connectedBeam.IsSliceOfBeam())
        {
          newStiffenerData.HiSlope = 0.0;
        }
        else if (_pDSettings.PreferredRounding == PreferredRounding.TwoDecimal)
        {
          newStiffenerData.HiSlope = 0.1016;
        }
        else
        {
          newStiffenerData.HiSlope = 0.1;
        }
      }
      else
      {
        newStiffenerData.HiSlope = 0.0;
      }

      newStiffenerData.TwData = _pDSettings.PreferredRounding == PreferredRounding.TwoDecimal ? 0.0127 : 0.012;
      newStiffenerData.WeldData.We = _pDSettings.PreferredRounding == PreferredRounding.TwoDecimal ? 0.00635 : 0.004;
      newStiffenerData.RoundCWq = false;

      // Checks only the first shape of the section. For example, a radius of 0.1 gives 0.3 before
      // rounding to the length step.
      CssSteelCircularHollow steelCircle = _connectedBeam.CrossSection.Geometry.Shapes[0].Shape as CssSteelCircularHollow;
      if (steelCircle != null)
      {
        double rst = steelCircle.Radius * 2 + 0.1;
        newStiffenerData.Length = PreDesignManager.Round(rst, _pDSettings.LengthRounding, "m");
      }

      return newStiffenerData;
    }

    public StiffenerData CalculatePreDesignEquations(StiffenerData newStiffenerData, IPDInput pDInput)
    {

      IEnumerable<IPlate> flangePlates = null;
      IEnumerable<IPlate> webPlates = null;
      IEnumerable<IPlate> coverPlates = null;
      if (_connectedPart == null)
      {
        // The bitwise test matches any plate carrying a flange flag, while webs must match
        // exactly.
        flangePlates = from p in _connectedBeam.Plates.Values
          where (p.PartType & ConnectionPartType.BEAM_Flange) > 0
          select p;
        webPlates = from p in _connectedBeam.Plates.Values
          where p.PartType == ConnectionPartType.BEAM_Web
          select p;
        coverPlates = _connectedBeam.Plates.Values;
      }
      else if (_connectedPart is IConnectedBeam ib)
      {
        flangePlates = from p in ib.Plates.Values
          where (p.PartType & ConnectionPartType.BEAM_Flange) > 0
          select p;
        webPlates = from p in ib.Plates.Values
          where p.PartType == ConnectionPartType.BEAM_Web
          select p;
        coverPlates = ib.Plates.Values;
      }
      else if (_connectedPart is IPlate plate)
      {
        // A plate as the connected part has only itself as a candidate, so its thickness is used.
        coverPlates = new IPlate[] { plate };
      }

      // The thickest flange governs, then the thickest web, then the thickest of all candidates.
      // If none is found, the thickness becomes zero.
      IPlate plateToCheck;
      if (flangePlates != null && flangePlates.Any())
      {
        plateToCheck = flangePlates.MaxBy(p => p.Thickness);
      }
      else if (webPlates != null && webPlates.Any())
      {
        plateToCheck = webPlates.MaxBy(p => p.Thickness);
      }
      else
      {
        plateToCheck = coverPlates?.MaxBy(p => p.Thickness);
      }

      double tpl = (plateToCheck != null) ? plateToCheck.Thickness : 0.0;
      newStiffenerData.TwData = PreDesignManager.Round(tpl, _pDSettings.ThicknessRounding, "m");

      if (string.IsNullOrEmpty(newStiffenerData.Material))
      {
        var mat = pDInput.Connection.Plates.Values.FirstOrDefault(WherePlate)?.Material;
        if (mat != null)
        {
          newStiffenerData.Material = string.Format("", mat.MatCode);
        }
      }

      // Welds are owned by the stiffener parameter. A null weld collection leaves the size at
      // zero.
      var welds = pDInput.Connection.Welds?.Values?.Where(p => p.OwnerId == _stiffenerParam.Id);
      IWeld compWeld = null;
      double weldSize = 0;
      if (welds != null && welds.Any())
      {
        foreach (var w in welds)
        {
          // Only two-part welds are checked. The stiffener or rib plate in each is given the new
          // thickness before the check, and this writes to the plate in the model.
          if (w.Parts().Length == 2)
          {
            var part = Array.Find(w.Parts(), p => IsStiffenerPlate(p as IPlate));
            if (part.IsNull() == false)
            {
              part.Thickness = newStiffenerData.TwData;
              double? unity = w.StrengthCheck(_pDSettings, pDInput.CodeType, WeldDesignApproach.Thickness, WeldLoadType.Normal, double.NaN, null);
              // The 1E-10 margin makes a later equal result not replace the earlier weld. For
              // example, results of 0.005 and 0.006 give 0.006 and make its weld the governing
              // one.
              if ((unity.HasValue && (double)unity > weldSize + 1E-10))
              {
                weldSize = (double)unity;
                compWeld = w;
              }
            }
          }
        }
      }

      newStiffenerData.WeldData.We = weldSize;

      bool isAws = pDInput.CodeType == CodeType.CSA3SeriesLibrary || pDInput.CodeType == CodeType.NBN;
      // For CSA3SeriesLibrary or NBN, an empty weld material is taken from the governing weld's
      // part material. Without a governing weld, or when that material is null, the stiffener
      // material is used.
      if (string.IsNullOrEmpty(newStiffenerData.WeldData.Material) && isAws)
      {
        WeldData wrt = newStiffenerData.WeldData;
        IMaterial pm;
        String weldMat = compWeld?.PartMat(out pm);
        if (weldMat == null)
        {
          weldMat = newStiffenerData.Material;
        }

        wrt.Material = weldMat;
      }

      return newStiffenerData;
    }
  }
}
