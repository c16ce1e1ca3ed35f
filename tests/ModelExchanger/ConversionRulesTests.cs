using System;
using System.Linq;
using CSInfrastructure;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Xunit;

namespace Tests.ModelExchanger
{
    public class ConversionRulesTests
    {
        private static readonly SenConversionBootstrapper Bootstrapper = new SenConversionBootstrapper();

        [Fact]
        public void ExportOfObjectReferringToMissingObjectNamesTheObject()
        {
            var sen = SenSampleModel.Create();
            sen.AllObjects.OfType<SenStructuralCurveMember>().First().CrossSection = new SenStructuralCrossSection { Id = Guid.NewGuid(), Name = "CS9" };

            var error = Assert.Throws<Exception>(() => Bootstrapper.CreateExport().Export(sen));

            Assert.Contains("Exception during mapping B1", error.Message);
        }

        [Fact]
        public void ImportOfInvalidModelIsRefused()
        {
            var model = Bootstrapper.CreateExport().Export(SenSampleModel.Create());
            model.OfType<StructuralCurveMember>().First().CrossSection = null;

            var error = Assert.Throws<ModelExchangerException>(() => Bootstrapper.CreateImport().Import(model));

            Assert.Contains("B1 has no cross-section", error.Message);
        }

        [Fact]
        public void UnknownSurfaceTypeMaterialLayerBecomesSeparatedReinforcement()
        {
            var model = Bootstrapper.CreateExport().Export(SenSampleModel.Create());
            model.OfType<StructuralSurfaceMember>().Single().Type = new FlexibleEnum<Member2DType>("MaterialLayer");

            var sen = Bootstrapper.CreateImport().Import(model);

            Assert.Equal(Member2DType.SeparatedReinforcement, sen.AllObjects.OfType<SenStructuralSurfaceMember>().Single().Type);
        }

        [Fact]
        public void LoadAlongYWithRoundingNoiseKeepsItsSign()
        {
            var rotation = new LoadRotationToSen(new MathNet.Spatial.Euclidean.Vector3D(0, 5, -1e-9));

            Assert.Equal((ActionDirection.Y, 5.0), (rotation.Direction, System.Math.Round(rotation.Magnitude, 6)));
        }
    }
}
