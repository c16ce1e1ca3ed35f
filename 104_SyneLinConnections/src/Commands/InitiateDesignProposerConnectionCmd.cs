using System;
using SyneLin.Connections.BLL;
using PrideZa.Core.CalculationEngineApi.Api;
using SyneLin.OpenModel;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Calculation;
using PrideZa.BasicTypes;
using GALVENO.Geometry3D;
using GeomNode = SyneLin.OpenModel.Geometry.Node;
using SyneLin.OpenModel.Geometry;
using PrideZa.Diagnostics;
using PrideZa.ConnectionBasicTypes;
using static System.FormattableString;
using MaterialData = SyneLin.Connections.Data.Material;

namespace SyneLin.Connections.Commands
{
}
