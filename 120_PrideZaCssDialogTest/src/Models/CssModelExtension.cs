/*
 * Fills a CssModel from a stored default cross-section. An MPRL default is converted through
 * MprlConvert and referenced by table and element ids. A parametric default is converted through
 * SMConvert and referenced as a custom shape keyed by ShapeId. Missing source data is only logged.
 */
using System;
using PrideZa.CssDialogTest.Conversion;
using PrideZa.Diagnostics;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Conversion;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;

namespace PrideZa.CssDialogTest.Models;

public static class CssModelExtension
{
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("shapeConverter");

    /// <summary>
    /// Take default and convert it to CssModel.
    /// </summary>
    public static void DefaultToCssModel<T>(this CssModel<T> cssModel, ICssDefault cssDefault)
        where T : class, ICssShape
    {
        // The model is written only at the end. An unrecognised default kind, missing source data,
        // or a shape not assignable to T leaves Shape and Parent unchanged, while conversion
        // exceptions propagate.
        CssRef? parent = null;
        ICssShape? resultShape = null;

        if(cssDefault is IMprlCssDefault mprlCssDefault)
        {
            if(mprlCssDefault.MprlElement is not null)
            {
                resultShape = MprlConvert.Convert(mprlCssDefault.MprlElement);
                parent = new CssRef.Mprl
                {
                    TableId = mprlCssDefault.MprlElement.DatabaseTableUniqueId,
                    TableName = mprlCssDefault.Name,
                    ElementId = mprlCssDefault.MprlElement.UniqueElementId,
                    ElementName = mprlCssDefault.MprlElement.Name,
                };
            }
            else
            {
                ideaLogger.LogInformation("Default from MPRL cannot found MprlElement");
            }
        }
        else if (cssDefault is IParametricCssDefault parametricCss)
        {
            if(parametricCss.CrossSection is not null)
            {
                resultShape = SMConvert.FromSM(parametricCss.CrossSection);
                // Custom references get an empty table name and no element id; their table id is
                // derived from the converted shape itself.
                parent = new CssRef.Custom
                {
                    TableId = ShapeId.GetId(resultShape),
                    TableName = String.Empty, 
                    ElementName = cssDefault.Name,
                };
            }
            else
            {
                ideaLogger.LogInformation("Default from parametric css is null");
            }
        }

        // Parent is assigned together with Shape, so the reference always describes the shape it
        // came from.
        if (resultShape is T value)
        {
            cssModel.Shape = value;
            cssModel.Parent = parent;
        }
    }
}
