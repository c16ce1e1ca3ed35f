using AnalysisModel;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Services.Concrete.IntDiagram;

namespace GALVENO.Services.Concrete.ConcreteTranslator
{
}
