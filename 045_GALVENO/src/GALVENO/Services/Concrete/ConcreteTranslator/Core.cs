using AnalysisModel;
using GALVENO.BasicTypes;
using GALVENO.Common;
using CI.Math.Material;
using GALVENO.Services.Concrete.ConcreteSetup;
using GALVENO.Services.Concrete.IntDiagram;

namespace GALVENO.Services.Concrete.ConcreteTranslator
{
}
