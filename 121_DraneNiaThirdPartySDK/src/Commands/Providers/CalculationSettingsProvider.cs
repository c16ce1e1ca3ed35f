/*
 * Builds ConfigureCalculationCommand instances fluently. Each With method sets one nullable
 * setting and returns the same instance, and CreateCommand copies all settings into a new command.
 * A setting left null is passed to the command as null, which the command's documentation
 * describes as keeping the current value. The Timoshenko geometry ties two other settings: while
 * it is chosen, increments stay at 1 and the method stays Picard. The builder is mutable and can
 * be reused to create several commands, each reflecting its state at that call.
 */
using System;
using DraneNia.ThirdParty.SDK.Commands.Enums;

namespace DraneNia.ThirdParty.SDK.Commands.Providers
{
    public sealed class CalculationSettingsProvider
    {
        private int? averageNumberOf1DMeshElements;
        private double? averageSizeOfSoilElements;
        private double? averageSizeOf2DElements;
        private NonlinearityGeometry? geometry;
        private NonlinearityCalculationMethod? method;
        private int? maximumIterations;
        private int? increments;
        private int? eigenmodes;
        private int? bucklingModes;
        /// <summary>
        /// The parameterless constructor leaves this as Guid.Empty, which makes CreateCommand throw
        /// until WithApplicationIdentifier assigns a value.
        /// </summary>
        private Guid applicationIdentifier;
        
        public CalculationSettingsProvider() : this(Guid.Empty)
        {
        }

        public CalculationSettingsProvider(Guid applicationIdentifier)
        {
            this.applicationIdentifier = applicationIdentifier;
        }

        public CalculationSettingsProvider WithAverageNumberOf1DMeshElements(int value)
        {
            this.averageNumberOf1DMeshElements = value;
            return this;
        }

        public CalculationSettingsProvider WithAverageSizeOfSoilElements(double value)
        {
            this.averageSizeOfSoilElements = value;
            return this;
        }

        public CalculationSettingsProvider WithAverageSizeOf2DElements(double value)
        {
            this.averageSizeOf2DElements = value;
            return this;
        }

        /// <summary>
        /// Choosing Timoshenko overwrites increments with 1 and method with Picard, even if they
        /// were set earlier. Picking another geometry afterwards leaves those two values as they
        /// are.
        /// </summary>
        public CalculationSettingsProvider WithGeometry(NonlinearityGeometry value)
        {
            this.geometry = value;
            if (value == NonlinearityGeometry.Timoshenko)
            {
                this.increments = 1;
                this.method = NonlinearityCalculationMethod.Picard;
            }
            return this;
        }
        
        /// <summary>
        /// This reads the current geometry, so call order matters.
        /// WithGeometry(Timoshenko).WithMethod(x) keeps Picard, and WithMethod(x) called before
        /// WithGeometry(Timoshenko) is also overwritten to Picard.
        /// </summary>
        public CalculationSettingsProvider WithMethod(NonlinearityCalculationMethod value)
        {
            this.method = geometry == NonlinearityGeometry.Timoshenko ? NonlinearityCalculationMethod.Picard : value;
            return this;
        }

        public CalculationSettingsProvider WithMaximumIterations(int value)
        {
            this.maximumIterations = value;
            return this;
        }

        /// <summary>
        /// Example: WithGeometry(Timoshenko).WithIncrements(5) stores 1; with any other geometry,
        /// or none, it stores 5.
        /// </summary>
        public CalculationSettingsProvider WithIncrements(int value)
        {
            this.increments = geometry == NonlinearityGeometry.Timoshenko ? 1 : value;
            return this;
        }

        public CalculationSettingsProvider WithEigenmodes(int value)
        {
            this.eigenmodes = value;
            return this;
        }

        public CalculationSettingsProvider WithBucklingModes(int value)
        {
            this.bucklingModes = value;
            return this;
        }

        /// <summary>
        /// By setting the Default it assumes the current settings in the application.
        /// </summary>
        public CalculationSettingsProvider WithDefaultSettings()
        {
            // Clears only the settings and keeps the application identifier. Geometry also becomes
            // null, so the Timoshenko rule no longer applies to later calls.
            this.averageNumberOf1DMeshElements = default(int?);
            this.averageSizeOfSoilElements = default(double?);
            this.averageSizeOf2DElements = default(double?);
            this.geometry = default(NonlinearityGeometry?);
            this.method = default(NonlinearityCalculationMethod?);
            this.maximumIterations = default(int?);
            this.increments = default(int?);
            this.eigenmodes = default(int?);
            this.bucklingModes = default(int?);
            return this;
        }

        internal CalculationSettingsProvider WithApplicationIdentifier(Guid applicationIdentifier)
        {
            this.applicationIdentifier = applicationIdentifier;
            return this;
        }

        /// <summary>
        /// Takes a snapshot of the nullable values, so later With calls on this provider do not
        /// change a command that was already created. The object initializer can assign the
        /// command's properties because their setters are internal to this assembly.
        /// </summary>
        public ConfigureCalculationCommand CreateCommand()
        {
            if (this.applicationIdentifier == Guid.Empty)
            {
                throw new InvalidOperationException($"No application identifier has been set on the {nameof(CalculationSettingsProvider)}. Unable to create {nameof(ConfigureCalculationCommand)}.");
            }
            var command = new ConfigureCalculationCommand(this.applicationIdentifier)
            {
                AverageSizeOfSoilElements = this.averageSizeOfSoilElements,
                AverageNumberOf1DMeshElements = this.averageNumberOf1DMeshElements,
                AverageSizeOf2DElements = this.averageSizeOf2DElements,
                Geometry = this.geometry,
                Method = this.method,
                MaximumIterations = this.maximumIterations,
                Increments = this.increments,
                Eigenmodes = this.eigenmodes,
                BucklingModes = this.bucklingModes
            };
            return command;
        }
    }
}
