/*
 * Adds weld properties to a CssModel property grid. Each property joins one weld of the shape with
 * one entry of the model's Materials list into a single WeldDataCmdProp value. On read, the getter
 * combines the two into that value. On edit, the setter splits the value back apart: it writes the
 * material slot and rebuilds the shape through the caller's setter. Two switches translate between
 * WeldType and WeldTypeCode, one member at a time.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.UserMprl.Models;
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLibCssService;
using PrideZa.UserMprl.CssData;
using SyneLin.Connections.Data;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
    internal static class WeldBuilder
    {
        /// <summary>
        /// materialSlot indexes x.Materials for both reading and writing. The caller's getter and
        /// setter choose which weld of T is meant, and setter must return the updated shape.
        /// </summary>
        public static PropertyConfiguration<CssModel<T>> AddWeld<T>(this PGBuilder<CssModel<T>> builder, int materialSlot, Func<T, Weld> getter, Func<T, Weld, T> setter)
            where T : ICssShape
        {
            return builder
                .AddProperty($"{typeof(T).Name}weld{materialSlot}", x => Convert(getter(x.Shape), x.Materials[materialSlot]))
                    .WithGroup(SharedCssModelResource.WeldsGroup)
                    .WithSetter((x, value) =>
                    {
                        // This direct cast throws InvalidCastException if the grid passes a value
                        // that is not a WeldDataCmdProp.
                        var info = (WeldDataCmdProp)value;
                        x.Materials[materialSlot] = info.Material;
                        // The shape is replaced with the setter's result rather than changed in
                        // place, and the same model is returned as the property's new value.
                        x.Shape = setter(x.Shape, new Weld(Convert(info.WeldType), info.Size));
                        return x;
                    });
        }

        /// <summary>
        /// Packs the weld's size and converted type together with the material into the value that
        /// the grid edits.
        /// </summary>
        private static WeldDataCmdProp Convert(Weld weld, MaterialMprlData material)
        {
            return new WeldDataCmdProp()
            {
                Material = material,
                Size = weld.Size,
                WeldType = Convert(weld.Type)
            };
        }

        /// <summary>
        /// Any value outside the ten listed members throws NotImplementedException. The reverse
        /// switch below mirrors this one, so a new member has to be added to both.
        /// </summary>
        private static WeldTypeCode Convert(WeldType type)
        {
            return type switch 
            {
                WeldType.No => WeldTypeCode.No,
                WeldType.I => WeldTypeCode.I,
                WeldType.V => WeldTypeCode.V,
                WeldType.Y => WeldTypeCode.Y,
                WeldType.RU => WeldTypeCode.RU,
                WeldType.HU => WeldTypeCode.HU,
                WeldType.RY => WeldTypeCode.RY,
                WeldType.HY => WeldTypeCode.HY,
                WeldType.FILLET => WeldTypeCode.FILLET,
                WeldType.DOUBLE_FILLET => WeldTypeCode.DOUBLE_FILLET,
                _ => throw new NotImplementedException(),
            };
        }

        private static WeldType Convert(WeldTypeCode type)
        {
            return type switch
            {
                WeldTypeCode.No => WeldType.No,
                WeldTypeCode.I => WeldType.I,
                WeldTypeCode.V => WeldType.V,
                WeldTypeCode.Y => WeldType.Y,
                WeldTypeCode.RU => WeldType.RU,
                WeldTypeCode.HU => WeldType.HU,
                WeldTypeCode.RY => WeldType.RY,
                WeldTypeCode.HY => WeldType.HY,
                WeldTypeCode.FILLET => WeldType.FILLET,
                WeldTypeCode.DOUBLE_FILLET => WeldType.DOUBLE_FILLET,
                _ => throw new NotImplementedException(),
            };
        }
    }
}
