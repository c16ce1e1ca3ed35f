/*
 * Holds the ultimate-limit-state interaction-diagram capacity result of one load combination for a
 * GFRP setup. Both constructors pass false and the fixed value 2.4192e+06 to the base class.
 * UpdateResults fills the result from the setup only when none exists yet.
 */
#region Using Directives


using System;
using System.Diagnostics;

using GALVENO.Analysis;
using GALVENO.Services;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Results;


using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.GFRP;



#endregion Using Directives


namespace GALVENO.Services.Concrete.ServicePoint.Results.GFRP
{
    [Serializable]
    [DebuggerDisplay( "ULS ResponceGFRP Check={" + nameof(CheckValue) + "}, Limit={" + nameof(LimitCheckValue) + "}, Result={" + nameof(Result) + "}" )]
    public class ResULSDiagramCapacityOneCombiGFRP : ResultDiagramCapacityOneCombi
    {
        /// <summary>
        /// Fixes the check to the Response method and ULS combination, with no check angle.
        /// </summary>
        public ResULSDiagramCapacityOneCombiGFRP()
            : base( false, IntDiagCheckMethodFlags.Response, CombinationType.ULS, 2.4192e+06, null )
        {
        }

        /// <summary>
        /// The caller picks the combination type, check-method flags and an optional angle.
        /// </summary>
        public ResULSDiagramCapacityOneCombiGFRP( 
                                    CombinationType combiType,
                                    IntDiagCheckMethodFlags diagCheckMethodFlags,
                                    double? checkAngle )
            : base( false, diagCheckMethodFlags, combiType, 2.4192e+06, checkAngle )
        {
            
        }
        


        public IResOneCombiBase UpdateResults( IConcSetupGFRP setup )
        {
            // Only the first call initializes; later calls return the existing result unchanged,
            // even for a different setup.
            if (TheResult.IsNull())
            {
                // The GFRP setup is converted before InitNew gets it.
                this.InitNew(SetupConverter.ToConcSetup(setup));
            }
            return this;
        }
        
    }

}
