/*
 * Looks up a named material through an MPRL manager and returns the element's structural model
 * instance only when it has the requested material interface; otherwise the result is null. Each
 * public method returns null at once for a null manager, then goes through GetObjectFromMprl. That
 * helper calls RemoveAll on the manager's filter container, adds an EN construction-material
 * filter and an EN steel-strand filter, and then fetches the element by name.
 */
using GALVENO.MPRL;
using GALVENO.StructModel.ModelTypes.StructModel;


namespace GALVENO.StructModel.Libraries.Material
{
  public static class MprlToolsForMaterial
  {

    public static IMatConcrete CreateConcreteMaterialEN(string name, IMprlManager mprl)
    {
      if (mprl == null)
        return null;

      object o = GetObjectFromMprl(mprl, name);
      // A name that resolves to a different material kind gives null rather than an exception,
      // e.g. a steel name passed here.
      if (o != null && o is IMprlElement && (o as IMprlElement).StructralModelInstance is IMatConcrete)
      {
        return (IMatConcrete)(o as IMprlElement).StructralModelInstance;
      }
      return null;
    }

    public static IMatSteel CreateSteelMaterialEN(string name, IMprlManager mprl)
    {
      if (mprl == null)
        return null;

      // The as cast turns any non-element result into null, which the check below handles.
      IMprlElement o = GetObjectFromMprl(mprl, name) as IMprlElement;

      if (o != null)
      {
        if (o.StructralModelInstance is IMatSteel)
          return (IMatSteel)o.StructralModelInstance;
      }
      return null;
    }

    public static IMatReinforcement CreateReinforcementMaterialEN(string name, IMprlManager mprl)
    {
      if (mprl == null)
        return null;

      object o = GetObjectFromMprl(mprl, name);
      if (o != null && o is IMprlElement && (o as IMprlElement).StructralModelInstance is IMatReinforcement)
      {
        return (IMatReinforcement)(o as IMprlElement).StructralModelInstance;
      }
      return null;
    }

    public static IMatPrestressSteel CreatePrestressMaterialEN(string name, IMprlManager mprl)
    {
      if (mprl == null)
        return null;

      object o = GetObjectFromMprl(mprl, name);
      if (o != null && o is IMprlElement && (o as IMprlElement).StructralModelInstance is IMatPrestressSteel)
      {
        return (IMatPrestressSteel)(o as IMprlElement).StructralModelInstance;
      }
      return null;
    }

    static object GetObjectFromMprl(IMprlManager mprl, string name)
    {
      // The filters are set before GetMprlElement, so the by-name lookup runs with this method's
      // filter setup.
      AddMprlMaterialFilter(mprl);
      return mprl.GetMprlElement(name);
    }
        static void AddMprlMaterialFilter(IMprlManager mprlManager)
        {
            // Clearing first keeps repeated lookups from piling up copies of the same two filters.
            mprlManager.FilterContainer.RemoveAll();
            IFilterContext contextConcReinforcement = mprlManager.FilterFactory.CreateMaterialFilter(
                CountryCode.EN,
                MprlMaterialType.MprlMaterialTypeConstruction);

            IFilterContext contextStrands = mprlManager.FilterFactory.CreateSteelStrandMaterialFilter(CountryCode.EN);
            mprlManager.FilterContainer.Add(contextConcReinforcement);
            mprlManager.FilterContainer.Add(contextStrands);
        }


    }
}
