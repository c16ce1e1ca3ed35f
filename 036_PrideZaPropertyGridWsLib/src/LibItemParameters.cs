/*
 * Named keys for values attached to library item property parameters. Id links a grid property to
 * its define record, and LibItemDataValidate only adjusts properties that carry it; Filters holds
 * one DataRec per selected object, in context order. The Func-typed entries hold getters, so the
 * value is read when the getter is called rather than fixed when the parameter is set.
 */
using System;
using System.Collections.Generic;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.WsLib
{
    public static class LibItemParameters
    {
        public static readonly Parameter<int> Id = new Parameter<int>("libitem_rec_id");
        public static readonly Parameter<DefineRec> Definition = new Parameter<DefineRec>("libitem_rec_define");
        public static readonly Parameter<DataRec[]> Filters = new Parameter<DataRec[]>("libitem_rec_filter");
        public static readonly Parameter<Func<WeldSizeType>> WeldSizeType = new Parameter<Func<WeldSizeType>>("libitem_weld_size_type");
        public static readonly Parameter<CodeType> CodeType = new Parameter<CodeType>("libitem_code_type");
        public static readonly Parameter<Func<LibItemData>> LibItemData = new Parameter<Func<LibItemData>>("libitem_libitemdata");
        public static readonly Parameter<Func<IEnumerable<WeldTypeCode>>> WeldTypeOptions = new Parameter<Func<IEnumerable<WeldTypeCode>>>("libitem_weld_type_options");
        public static readonly Parameter<bool> MaterialCanEdit = new Parameter<bool>("libitem_material_can_edit");
        public static readonly Parameter<bool> ShapeCanEdit = new Parameter<bool>("libitem_shape_can_edit");
    }
}
