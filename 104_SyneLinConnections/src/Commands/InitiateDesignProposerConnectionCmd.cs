using System;
using SyneLin.OpenModel;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Calculation;
using PrideZa.BasicTypes;
using GALVENO.Geometry3D;
using SyneLin.OpenModel.Geometry;
using PrideZa.Diagnostics;
using PrideZa.ConnectionBasicTypes;
using static System.FormattableString;

namespace SyneLin.Connections.Commands
{
}
