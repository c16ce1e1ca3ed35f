using System;
using System.IO;
using System.Linq;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Services;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Excel.Conversion.Contracts;
using ModelExchanger.Excel.Integration.Bootstrapper;
using UnitsNet;
using Xunit;

namespace Tests.ModelExchangerExcel
{
    public class SafWorkbookTests
    {
        [Fact]
        public void EdgeIndexesAreReadZeroOrOneBasedAsTheControlSays()
        {
            var workbook = Write(AdmSampleModel.Create());

            Assert.Equal(2, Read(workbook, zeroBased: true).OfType<RelConnectsSurfaceEdge>().Single().Edge);
            Assert.Equal(1, Read(workbook, zeroBased: false).OfType<RelConnectsSurfaceEdge>().Single().Edge);
        }

        [Fact]
        public void EdgeIndexBeyondTheSurfaceIsRefused()
        {
            var model = AdmSampleModel.Create();
            model.OfType<RelConnectsSurfaceEdge>().Single().Edge = 0;

            var error = Assert.Throws<ModelExchangerException>(() => Read(Write(model), zeroBased: false));
            Assert.Contains("S1 has no edge 0", error.Message);
        }

        [Fact]
        public void ObjectsWithoutSheetAreRefused()
        {
            var model = AdmSampleModel.Create();
            var loadCase = model.OfType<StructuralLoadCase>().Single();
            new AnalysisModelService().AddItemToModel(model, new StructuralSurfaceAction(Guid.NewGuid(), "SL1", Pressure.FromPascals(-2000), model.OfType<StructuralSurfaceMember>().Single(), loadCase));

            var error = Assert.Throws<ModelExchangerException>(() => Write(model));
            Assert.Contains("StructuralSurfaceAction", error.Message);
        }

        [Fact]
        public void MemberOnNodeMissingFromTheModelIsRefused()
        {
            var model = AdmSampleModel.Create();
            var beam = model.OfType<StructuralCurveMember>().Single();
            beam.Curves = new[] { new Curve<StructuralPointConnection>(CurveGeometricalShape.Line,
                new[] { beam.Curves[0].NodeStart, new StructuralPointConnection(Guid.NewGuid(), "N9", Length.Zero, Length.Zero, Length.Zero) }) };

            var error = Assert.Throws<ModelExchangerException>(() => Write(model));
            Assert.Contains("N9, which is not in the model", error.Message);
        }

        [Fact]
        public void FileThatIsNoWorkbookIsRefused()
        {
            var error = Assert.Throws<ModelExchangerException>(() => Read(new byte[] { 1, 2, 3, 4 }, zeroBased: true));
            Assert.NotNull(error.InnerException);
        }

        private static byte[] Write(global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel model)
        {
            using (var bootstrapper = new ExcelModuleBootstrapper())
            using (var scope = bootstrapper.CreateThreadedScope())
            using (var stream = new MemoryStream())
            {
                scope.GetService<IExcelWriter>().Write(model, stream);
                return stream.ToArray();
            }
        }

        private static global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel Read(byte[] workbook, bool zeroBased)
        {
            using (var bootstrapper = new ExcelModuleBootstrapper())
            using (var scope = bootstrapper.CreateThreadedScope())
            {
                return scope.GetService<IExcelReader>().Read(new MemoryStream(workbook), new ExcelImportControl { AreRelConnectsSurfaceEdgeEdgeIndexesZeroBased = zeroBased }).AnalysisModel;
            }
        }
    }
}
