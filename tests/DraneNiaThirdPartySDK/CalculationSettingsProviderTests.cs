using System;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Providers;
using Xunit;

namespace Tests.DraneNiaThirdPartySDK
{
    public class CalculationSettingsProviderTests
    {
        [Fact]
        public void TimoshenkoForcesPicardAndOneIncrement()
        {
            var command = new CalculationSettingsProvider(Guid.NewGuid()).WithGeometry(NonlinearityGeometry.Timoshenko).WithIncrements(5).WithEigenmodes(3).CreateCommand();
            Assert.Equal(1, command.Increments);
            Assert.Equal(NonlinearityCalculationMethod.Picard, command.Method);
            Assert.Equal(3, command.Eigenmodes);
            Assert.Null(command.BucklingModes);
        }

        [Fact]
        public void CommandNeedsApplicationIdentifier()
        {
            Assert.Throws<InvalidOperationException>(() => new CalculationSettingsProvider().CreateCommand());
        }
    }
}
