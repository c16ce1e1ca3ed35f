using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Common.Prestress;
using GALVENO.Concrete.Calculations.CalculationControl;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Concrete.SingleCheckProject.Results;
using GALVENO.DataModel;
using GALVENO.DataStorage;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Structure;
using ICalculationInputParam = GALVENO.Services.Concrete.ICalculationInputParam;
using CalculationInputParam = GALVENO.Concrete.Calculations.CalculationInputParam;
using ReinforcedSectModelFactory = GALVENO.Services.Concrete.SectionModel.ReinforcedSectModelFactory;
using IReinforcedSectModelFactory = GALVENO.Services.Concrete.SectionModel.IReinforcedSectModelFactory;

namespace GALVENO.InteropSupport
{
    /// <summary>
    /// Class of single check cross-section SIA
    /// </summary>
	[Guid("F8DC3732-031B-494C-B412-2D0549DD9C03")]
	[ComVisible(true)]
    public class StagedSectionCalculationSIA : CalculationsBase
	{
		#region Variables

		internal InputLoadsStagedSectionExtreme inputLoads;
		internal InputLoadsActionStages inputLoadsActionStages;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor of single check cross-section SIA
		/// </summary>
		public StagedSectionCalculationSIA()
			: base(new GALVENO.DataModel.ContainerStorage(new GALVENO.DataStorage.StorageImpl()), new GALVENO.Services.Concrete.SIA.ProjectDataConcreteSIA(), new GALVENO.ProjectData.ProjectData(), new ConcSetupSIA(), new ConcreteMemberDataSIA())
		{
			matFactory = new MaterialFactorySIA(ContStorage);
			inputLoads = InputLoadsStagedSectionExtreme.CreateSimpleLoadingInSection(28 * 24 * 60 * 60);
			inputLoadsActionStages = InputLoadsActionStages.CreateActionStages();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Check capacity of concrete by truss model of a cross-section
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of capacity of concrete by truss model of a cross-section</returns>
		public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
		{

			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);

			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new ULSCheckDiagramSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check response of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of  response of concrete cross-section</returns>
		public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new ULSCheckDiagramSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check shear of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of shear of concrete cross-section</returns>
		public override IResultCheckBase CheckShear(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckShearSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check torsion of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of torsion of concrete cross-section</returns>
		public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckTorsionSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check interaction of normal forces and shear of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of interaction of normal forces and shear of concrete cross-section</returns>
		public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckInteractionSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check crack widths of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of crack widths of concrete cross-section</returns>
		public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckCrackWidthSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check stiffnesses of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of stiffnesses of concrete cross-section</returns>
		public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckStiffnessesSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check deflection of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of deflection of concrete cross-section</returns>
		public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new SlsDeflectionCalcSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Check linear elastic stress of concrete cross-section. Not available for this cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Always null</returns>
		public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
		{
			return null;
		}

		/// <summary>
		/// Check detailing of concrete cross-section.
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Check result of detailing of concrete cross-section</returns>
		public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
		{
			var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
			var reinfSectFactory = new ReinforcedSectModelFactory(modelFactory);
			CalculatePrestressForces(section as IReinforcedSection, setup as IConcSetupSIA, reinfSectFactory, checkTime);
			
			var loads = LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);
			var strParams = new CalculationInputParam(section as IReinforcedSection, loads, MemberData, 0, 0, checkTime);
			var calculation = new CheckDetailingSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, reinfSectFactory);
			return calculation.Calculate(strParams);
		}

		/// <summary>
		/// Get reinforced section model
		/// </summary>
		/// <param name="setup">Calculation setup</param>
		/// <param name="section">Concrete cross-section</param>
		/// <param name="modelType">Reinforced model type</param>
		/// <param name="checkTime">Checked time in the beginning of cross-section life in second</param>
		/// <returns>Reinforced concrete section</returns>
		public override GALVENO.Services.Concrete.SectionModel.IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
		{
			return null;
		}

		/// <summary>
		/// Loads in cross-section
		/// </summary>
		public InputLoadsStagedSectionExtreme Loads { get { return inputLoads; } }

		/// <summary>
		/// Set time of single cross-section at checking time. Default value is 28 days in second.
		/// </summary>
		/// <param name="timeInstallation">Time of single cross-section at checking time.</param>
		public override void SetTime(double timeInstallation = 28 * 24 * 60 * 60)
		{
			inputLoads.Time = timeInstallation;
		}

		/// <summary>
		/// Add internal force to cross-section
		/// </summary>
		/// <param name="forces">Internal force</param>
		/// <param name="combiType">Limit state of internal force</param>
		/// <param name="loadType">Load type of internal force</param>
		/// <param name="timeInstallation">Time of installation of internal force</param>
		public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.Fundamental, LoadType loadType = LoadType.DeadLoad, double timeInstallation = 28 * 24 * 60 * 60)
		{
			if(forces is IInternalForce)
			{
				var impulse = inputLoads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation).FirstOrDefault();
				if (impulse != null)
				{
					impulse.LoadImpulse = forces;
				}
				else inputLoads.AddLoad(forces, combiType, loadType, timeInstallation);
			}
		}

		/// <summary>
		/// Add action stage in cross-section
		/// </summary>
		/// <param name="forces">Internal force</param>
		/// <param name="timeInstallation">Time of installation</param>
		public override void AddActionStage(object forces, double timeInstallation = 28 * 24 * 60 * 60)
		{
			if (forces is IInternalForce)
			{
				var impulse = inputLoadsActionStages.PermanentLoad.Where(l => l.Time == timeInstallation).FirstOrDefault();
				if (impulse != null)
				{
					impulse.LoadImpulse = forces;
				}
				else
				{
					impulse = new InputLoad() { LoadImpulse = forces, Time = timeInstallation };
					inputLoadsActionStages.PermanentLoad.Add(impulse);
				}
			}
		}

		/// <summary>
		/// Add initial state into concrete components
		/// </summary>
		/// <param name="component">Composite cross-section component</param>
		/// <param name="forces">Internal forces</param>
        /// <param name="timeInstallation">Time of installation</param>
		public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
		{
			if (forces != null)
			{
				var impulse = inputLoadsActionStages.ConcreteForces.Where(c => c.Components.Contains(component as GALVENO.DataModel.ElementBase) && 
							c.LoadType == LoadType.ImposedDeformForces && c.CombiType == CombinationType.Basic && c.Time == timeInstallation).FirstOrDefault();
				if (impulse != null)
				{
					impulse.LoadImpulse = forces;
				}
				else
				{
					impulse = new InputLoadInComponent() { LoadImpulse = forces, Time = timeInstallation, LoadType = LoadType.InitialConcreteDeform, 
                        CombiType = CombinationType.Basic };
					inputLoadsActionStages.ConcreteForces.Add(impulse);
				}
			}
		}
		
		/// <summary>
		/// Add initial state into concrete components
		/// </summary>
		/// <param name="component">Composite cross-section component</param>
		/// <param name="plane">Initial plane</param>
        /// <param name="timeInstallation">Time of installation</param>
		public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
		{
			if (plane != null)
			{
				inputLoadsActionStages.CssEffectType = CssEffectType.CssDeformReinforcementStress;
				var impulse = inputLoadsActionStages.ConcreteForces.Where(c => c.Components.Contains(component as GALVENO.DataModel.ElementBase) && 
							c.LoadType == LoadType.InitialConcreteDeform && c.CombiType == CombinationType.Basic && c.Time == timeInstallation).FirstOrDefault();
				if (impulse != null)
				{
					impulse.LoadImpulse = plane;
				}
				else
				{
					impulse = new InputLoadInComponent() { Components = new List<GALVENO.DataModel.ElementBase> { component as GALVENO.DataModel.ElementBase }.ToArray(), LoadImpulse = plane, Time = timeInstallation, LoadType = LoadType.InitialConcreteDeform, CombiType = CombinationType.Basic };
					inputLoadsActionStages.ConcreteForces.Add(impulse);
				}
			}
		}

		/// <summary>
		/// Add stress impulse to component of type of reinforcement.
		/// </summary>
		/// <param name="reinforcement">Reinforcing bar - reinforcement component.</param>
		/// <param name="stress">Stress</param>
		/// <param name="timeInstallation">Time of installation of composite cross-section.</param>
		public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 28 * 24 * 60 * 60)
		{
			var force = new InternalStress() { X = stress };
			var impulse = inputLoadsActionStages.ReinforcementForces.Where(c => c.Components.Contains(reinforcement as GALVENO.DataModel.ElementBase) && c.Time.IsEqual(timeInstallation) &&
						c.LoadType == LoadType.ImposedDeformStress && c.CombiType == CombinationType.Basic).FirstOrDefault();
			if (impulse != null)
			{
				impulse.LoadImpulse = force;
				impulse.Time = timeInstallation;
				return;
			}
			IList<GALVENO.DataModel.ElementBase> reinforcements = new List<GALVENO.DataModel.ElementBase>();
			reinforcements.Add(reinforcement as GALVENO.DataModel.ElementBase);
			impulse = new InputLoadInComponent() { Components = reinforcements.ToArray(), LoadImpulse = force, Time = timeInstallation, LoadType = LoadType.ImposedDeformStress, CombiType = CombinationType.Basic };
			inputLoadsActionStages.ReinforcementForces.Add(impulse);
		}

		/// <summary>
		/// Add stress impulse to tendon with loss stress.
		/// </summary>
		/// <param name="tendon">Tendon component.</param>
		/// <param name="stress">Maximal tendon stress after transfer.</param>
		/// <param name="shortTermLoss">Short time losses.</param>
		/// <param name="longTermLoss">Long term losses</param>
		/// <param name="timeInstallation">Time of installation of composite cross-section.</param>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 28 * 24 * 60 * 60)
		{
			inputLoadsActionStages.PrestressInputType = PrestressInputType.LossesInp;
			var force = new InputLoadLosses() { Sigmapmax = stress, ShortTermLossesPerc = shortTermLoss, LongTermLossesPerc = longTermLoss };
			var impulse = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as GALVENO.DataModel.ElementBase) && (
                          (c.LoadType == LoadType.UserDefinedPrestress && c.CombiType == CombinationType.Basic))).FirstOrDefault();
			if (impulse != null)
			{
				impulse.LoadImpulse = force;
				impulse.Time = timeInstallation;
				return;
			}
			IList<GALVENO.DataModel.ElementBase> tendons = new List<GALVENO.DataModel.ElementBase>();
			tendons.Add(tendon as GALVENO.DataModel.ElementBase);
			impulse = new InputLoadInComponent() { Components = tendons.ToArray(), LoadImpulse = force, Time = timeInstallation, LoadType = LoadType.UserDefinedPrestress, CombiType = CombinationType.Basic };
			inputLoadsActionStages.TendonStress.Add(impulse);

			var prestressInternalForces = PrimaryForcesSupport.PrimaryForces(tendon as ITendonBar, stress);
			var prestressload = inputLoadsActionStages.PrestressLoad.Where(l => l.LoadType == LoadType.Prestress && l.CombiType == CombinationType.Basic && l.Time.IsEqual(timeInstallation)).FirstOrDefault();
			if(prestressload == null)
			{
				prestressload = InputLoad.CreateInputLoad(LoadType.Prestress, CombinationType.Basic, timeInstallation);
				prestressload.LoadImpulse = new InternalForce();
				inputLoadsActionStages.PrestressLoad.Add(prestressload);
			}
			(prestressload.LoadImpulse as InternalForce).AddAssign(prestressInternalForces);
		}

		/// <summary>
		/// Add stress impulse to tendon with relaxation.
		/// </summary>
		/// <param name="tendon">Tendon component.</param>
		/// <param name="stress">Maximal tendon stress after prestressing.</param>
		/// <param name="relaxation">Relaxation.</param>
		/// <param name="timeInstallation">Time of installation of composite cross-section.</param>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 28 * 24 * 60 * 60)
		{
			inputLoadsActionStages.PrestressInputType = PrestressInputType.Relaxation;
			var force = new InputLoadLosses() { SigmaAfterTransfer = stress, SigmaRelaxationPassed = relaxation };
			var impulse = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as GALVENO.DataModel.ElementBase) && (
                          (c.LoadType == LoadType.UserDefinedPrestress && c.CombiType == CombinationType.Basic))).FirstOrDefault();
			if (impulse != null)
			{
				impulse.LoadImpulse = force;
				impulse.Time = timeInstallation;
				return;
			}
			IList<GALVENO.DataModel.ElementBase> tendons = new List<GALVENO.DataModel.ElementBase>();
			tendons.Add(tendon as GALVENO.DataModel.ElementBase);
			impulse = new InputLoadInComponent() { Components = tendons.ToArray(), LoadImpulse = force, Time = timeInstallation, LoadType = LoadType.UserDefinedPrestress, CombiType = CombinationType.Basic };
			inputLoadsActionStages.TendonStress.Add(impulse);

			var prestressInternalForces = PrimaryForcesSupport.PrimaryForces(tendon as ITendonBar, stress);
			var prestressload = inputLoadsActionStages.PrestressLoad.Where(l => l.LoadType == LoadType.Prestress && l.CombiType == CombinationType.Basic && l.Time.IsEqual(timeInstallation)).FirstOrDefault();
			if(prestressload == null)
			{
				prestressload = InputLoad.CreateInputLoad(LoadType.Prestress, CombinationType.Basic, timeInstallation);
				prestressload.LoadImpulse = new InternalForce();
				inputLoadsActionStages.PrestressLoad.Add(prestressload);
			}
			(prestressload.LoadImpulse as InternalForce).AddAssign(prestressInternalForces);
		}
		
		/// <summary>
		/// Add stress impulse to tendon.
		/// </summary>
		/// <param name="tendon">Tendon component.</param>
		/// <param name="stress">Normal stress in tendon.</param>
		/// <param name="timeInstallation">Time of installation of composite cross-section.</param>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 28 * 24 * 60 * 60)
		{
			inputLoadsActionStages.PrestressInputType = PrestressInputType.Prestress;
			var force = new InternalForce() { N = stress * ((IReinfBarBaseCom)tendon).As };
			var impulse = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as GALVENO.DataModel.ElementBase) && (
						  c.LoadType == LoadType.ImposedDeformForces && c.CombiType == CombinationType.Basic)).FirstOrDefault();
			if (impulse != null)
			{
				impulse.LoadImpulse = force;
				impulse.Time = timeInstallation;
				return;
			}
			IList<GALVENO.DataModel.ElementBase> tendons = new List<GALVENO.DataModel.ElementBase>();
			tendons.Add(tendon as GALVENO.DataModel.ElementBase);
			impulse = new InputLoadInComponent() { Components = tendons.ToArray(), LoadImpulse = force, Time = timeInstallation, LoadType = LoadType.ImposedDeformForces, CombiType = CombinationType.Basic };
			inputLoadsActionStages.TendonStress.Add(impulse);
		}
		
		/// <summary>
		/// Add prestress effect into load level
		/// </summary>
		/// <param name="forces">Internal forces</param>
        /// <param name="loadType">Load type of internal forces</param>
        /// <param name="timeInstallation">Time of installation</param>
		public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
		{
			if(forces is InternalForce)
			{
				var impulse = inputLoadsActionStages.PrestressLoad.Where(l => l.Time == timeInstallation).FirstOrDefault();
				if (impulse != null)
				{
					impulse.LoadImpulse = forces;
				}
				else
				{
					impulse = new InputLoad() { LoadImpulse = forces, Time = timeInstallation, LoadType = loadType, CombiType = CombinationType.Basic };
					inputLoadsActionStages.PrestressLoad.Add(impulse);
				}
			}
		}
		
		/// <summary>
		/// Calculation of prestress forces
		/// </summary>
		/// <param name="reinfSection">Reinforced section for calculation</param>
		/// <param name="concreteSetup">Setup for check</param>
		/// <param name="modelFactory">Factory for creating Cross Section Model</param>
		/// <param name="time">Checked Time</param>
		internal void CalculatePrestressForces(IReinforcedSection reinfSection, IConcSetupSIA concreteSetup, IReinforcedSectModelFactory modelFactory, double time)
		{
			var LongTermLoss = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.LongtermLossesSIA(concreteSetup, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modelFactory);
			Func<CalculationInputParam, IList<double>, IResultCheckBase> LongTermLossFunc = LongTermLoss.CalculateInAllTimes;
			var CalcStateOfCSS = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.InitialStateOfCSSSIA(concreteSetup, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modelFactory);
			Func<CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, IResultCheckBase> InitStressFunc = CalcStateOfCSS.CalculateInAllTimes;
			
            var staggedSection = new StagedSection { CheckMember = new SimpleCheckMember(), ReinfSection = reinfSection, Description = "S1", ActionStages = inputLoadsActionStages };
			var section = staggedSection.CreateSectionExtreme() as StagedSectionExtreme;
			section.LoadingInSection = inputLoads;
			section.Time = time;
			staggedSection.CheckMember.RemoveAttribute(staggedSection.CheckMember.GetAttribute<GALVENO.Services.MemberData.Concrete.IConcreteMemberData>());
			staggedSection.CheckMember.AddAttribute(MemberData);
			
            var results = new SingleCheckProjectResults();
			SectionUpdater.UpdateLoads(staggedSection, results, ProjectDataConcrete, ProjectData, concreteSetup as ICalculationSetup, modelFactory, LongTermLossFunc, LongTermLoss, InitStressFunc);
		}
		
		/// <summary>
		/// Builds a project with the cross-section, its loads and member data
		/// </summary>
		/// <param name="reinfSection">Reinforced sectio from calculation</param>
		/// <param name="checkTime">Time of check</param>
		/// <param name="filePath">Destination path</param>
        public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
		{
			var project = new SingleCheckProject(ContStorage, CountryCode.SIA, true);
			var projectData = new GALVENO.ProjectData.ProjectData() {DateOfCreate = System.DateTime.Now, Description = "Data from COM interface (GALVENO.InteropSupport)"  };
			var concrete = GetDefaultMatConcrete(reinfSection);
			var reinforcement = GetDefaultMaterialReinforcement(reinfSection);
			var projectDataConcrete = new ProjectDataConcreteSIA() { DefaultConcreteMaterial = concrete as StructModel.Libraries.Material.IMatConcrete,
												DefaultReinforcementMaterial =  reinforcement as StructModel.Libraries.Material.IMatReinforcement };
            var staggedSection = new StagedSection { CheckMember = new SimpleCheckMember(), ReinfSection = reinfSection as IReinforcedSection, Description = "S1", ActionStages = inputLoadsActionStages };
			var section = staggedSection.CreateSectionExtreme() as StagedSectionExtreme;
            section.LoadingInSection = inputLoads;
			section.Time = checkTime;
			var allSections = project.ContainerStorage.GetContainer<ISingleCheckSection>();
			allSections.Add(staggedSection);
			allSections.Refresh(false);
			staggedSection.CheckMember.RemoveAttribute(staggedSection.CheckMember.GetAttribute<GALVENO.Services.MemberData.Concrete.IConcreteMemberData>());
			staggedSection.CheckMember.AddAttribute(MemberData);
			var members = project.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.ICheckMember>();
			members.Add(staggedSection.CheckMember);
			project.AddReinforcedSection(reinfSection as IReinforcedSection);
		}
		
		#endregion
	}
}
