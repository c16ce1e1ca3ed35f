/*
 * Turns a stub beam segment input into design data. Design wraps GetCmdData, which casts the
 * input, pulls its BeamSegmentStubData and runs it through one or two calculation passes chosen by
 * the pre-design type. Both passes return the data they receive unchanged. Any failure ends as a
 * null result rather than an exception reaching the caller of Design.
 */
using System;
using System.Linq;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.PDesign
{
    /// <summary>
    /// Handles the stub beam connection scenario.
    /// </summary>
    public class StubStrategy : PDStrategyBase
    {
        #region Fields

        private readonly IPDSettings _pDSettings;

        /// <summary>
        /// Each GetCmdData call overwrites this with the latest input cast to
        /// IBeamSegmentStubParam, or with null when the cast fails.
        /// </summary>
        private IBeamSegmentStubParam _pDInput;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StubStrategy"/> class.
        /// </summary>
        public StubStrategy(IPDSettings pDSettings)
        {
            _pDSettings = pDSettings;
        }

        /// <summary>
        /// Designs the connection from the specified P design input.
        /// </summary>
        /// <param name="pDInput">The P design input.</param>
        /// <returns>PDDesignData.</returns>
        public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
        {
            // Stays null when GetCmdData throws, so callers get null instead of the exception,
            // including the BCalcException raised for a wrong input type.
            PDDesignData data = null;
            try
            {
                var cmdData = GetCmdData(pDInput, preDesignType);
                var pDData = new PDDesignData();

                // cmdData can be null here when the input is a stub parameter but not
                // ICommandData<BeamSegmentStubData>, or when a pass threw. The wrapper is still
                // returned.
                pDData.SetCmdData(cmdData);
                data = pDData;
            }
            catch (Exception)
            {
            }

            return data;
        }

        /// <inheritdoc />
        public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
        {
            _pDInput = pDInput as IBeamSegmentStubParam;
            if (_pDInput == null)
            {
                throw new BCalcException(BCalcErrorList.Format(BCalcErrorList.PDesign_InvalidCommandFormat, preDesignType, XmlPDConfigData.BeamSegmentStubCmdData));
            }

            BeamSegmentStubData newBeamSegmentStubData = null;
            // Inputs without this command data skip both passes and yield null without any error.
            if (_pDInput is ICommandData<BeamSegmentStubData> cmdData)
            {
                try
                {
                    // PreDesignType.Predesign runs only the init pass. Every other value runs the
                    // pre-design pass first and feeds its result into the init pass.
                    if (preDesignType == PreDesignType.Predesign)
                    {
                        newBeamSegmentStubData = CalculateInitDesignEquations(cmdData.GetData<BeamSegmentStubData>(), pDInput);
                    }
                    else
                    {
                        newBeamSegmentStubData = CalculatePreDesignEquations(cmdData.GetData<BeamSegmentStubData>(), pDInput);
                        newBeamSegmentStubData = CalculateInitDesignEquations(newBeamSegmentStubData, pDInput);
                    }
                }
                catch (Exception)
                {
                }
            }
            return newBeamSegmentStubData;
        }

        #region InitDesign

        /// <summary>
        /// InitDesign pass.
        /// </summary>
        /// <param name="pDInput">The stub connection input.</param>
        public BeamSegmentStubData CalculateInitDesignEquations(BeamSegmentStubData newBeamSegmentStubData, IPDInput pDInput)
        {
            // Returns the given data as is.
            return newBeamSegmentStubData;
        }

        #endregion

        /// <summary>
        /// PreDesign pass.
        /// </summary>
        /// <param name="pDInput">The stub connection input.</param>
        public BeamSegmentStubData CalculatePreDesignEquations(BeamSegmentStubData newBeamSegmentStubData, IPDInput pDInput)
        {
            return newBeamSegmentStubData;
        }

    }
}
