/*
 * Runs Eurocode 2 checks and calculations on a reinforced concrete section passed in as a plain
 * object. Each check builds its own factory chain from the given setup: a model creator factory,
 * then a reinforced section model factory, then a calculator. The calculator gets the settings,
 * project data, loads and member data held by the base class. AddInternalForce edits the base
 * class's Loads collection, and the checks read Loads.LoadsInSection, so forces have to be added
 * before a check is run. One StandardSection is shared by GetSection, CreateSectionExtreme and
 * SerializeProjectData. Several input methods accept their arguments and do nothing with them.
 */
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Concrete.Calculations;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Results.CrossSection;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.Ec2.Results;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.StressCalc;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using VelteRia.CI.ReinfConcrete;
using System;
using System.Linq;

namespace GALVENO.InteropSupport
{
	/// <summary>
	/// Class for run single check calculation for Eurocode.
	/// </summary>
	public class StandardSectionCalculationMoreExtremesEC2 : StandardSectionCalculationECEN
	{
		/// <summary>
		/// The one section object for this instance, created in the constructor and never replaced.
		/// CreateSectionExtreme adds extremes to it, GetSection returns it, and
		/// SerializeProjectData puts this same instance into the project's section container.
		/// </summary>
		StandardSection standardSection;



		/// <summary>
		/// Passes the national annex to the base class, with CSN as the default. The section starts
		/// with a new SimpleCheckMember and the description "S1", so it has a check member ready
		/// when SerializeProjectData later swaps that member's attributes.
		/// </summary>
		public StandardSectionCalculationMoreExtremesEC2(NationalAnnexCode annexCode = NationalAnnexCode.CSN)
			: base(annexCode)
		{
			standardSection = new StandardSection() { CheckMember = new SimpleCheckMember(), Description = "S1" };
		}

		/// <summary>
		/// Asks the shared section to create an extreme and attaches the given loads to it. The
		/// extreme is not returned, so callers reach it through GetSection. The result is cast with
		/// "as", so if the section creates some other extreme type, the cast yields null and the
		/// assignment throws a NullReferenceException.
		/// </summary>
		public void CreateSectionExtreme(InputLoads inputLoads)
		{
			var sectionExtreme = standardSection.CreateSectionExtreme() as StandardSectionExtreme;

			sectionExtreme.LoadingInSection = inputLoads;
		}

		public StandardSection GetSection()
		{
			return standardSection;
		}

		

		/// <summary>
		/// Pattern shared by the check methods below. The setup is cast with "as" to
		/// ICalculationSetup, so an object of another type reaches the factory as null. A new
		/// factory pair is built on every call, so nothing is cached between checks. The calculator
		/// takes the base class's ConcreteSetup and ProjectDataConcrete, cast to their EC2
		/// interfaces. The section is cast to IReinforcedSection and the calculator runs on the
		/// current loads. Here checkTime is not passed on.
		/// </summary>
		public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
		{

			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckDiagramEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Same chain as CheckCapacity, with the response calculator. checkTime is not forwarded.
		/// </summary>
		public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckResponseEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Builds the moment–normal force–curvature calculator through the same factory chain. The
		/// input does not carry checkTime.
		/// </summary>
		public override IResultCheckBase CheckMNKappaDiagram(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);


			var calc = new MNKappaCalculatorEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Shear check through the same chain, with the shared loads and member data.
		/// </summary>
		public override IResultCheckBase CheckShear(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckShearEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Torsion check, built in the same way as the other checks.
		/// </summary>
		public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckTorsionEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Interaction check, built in the same way. Its result depends on the loads in Loads at
		/// the time of the call.
		/// </summary>
		public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckInteractionEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Crack width check through the same factory chain.
		/// </summary>
		public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckCrackWidthEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Stress limitation check through the same factory chain. checkTime is not passed on.
		/// </summary>
		public override IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckStressLimitationEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Unlike most checks, this one passes ConcreteSetup and ProjectDataConcrete without the
		/// EC2 casts. It also forwards checkTime as the calculation time.
		/// </summary>
		public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckLinearStress(ConcreteSetup, ProjectDataConcrete, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData, time: checkTime);

			// The result is cast with "as", so a result that is not a ResLinearStress comes back
			// as null instead of throwing.
			return (calc.Calculate(calcInputParam) as ResLinearStress);
		}

		/// <summary>
		/// Stiffness calculation through the same chain, with no time input.
		/// </summary>
		public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckStiffnessesEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Deflection calculation through the same chain, with no time input.
		/// </summary>
		public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new SlsDeflectionCalcEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Detailing check built the same way as the other checks.
		/// </summary>
		public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup );

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckDetailingEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Fatigue check built the same way. checkTime is not forwarded.
		/// </summary>
		public override IResultCheckBase CheckFatigue(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CheckFatigueEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		

		/// <summary>
		/// Returns the section model itself and runs no calculator. The material diagram parameters
		/// carry the member data and checkTime. modelType picks which model the factory builds for
		/// the section.
		/// </summary>
		public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as  GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			IMatDiagramConcreteParam matPar = new MatDiagramConcreteParam(memberData: MemberData, time: checkTime);

			return reinforcedSectionModelCreator.GetModel(modelType, section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, matPar, false); 
		}

		/// <summary>
		/// Unlike the other calculations, this one passes the setup argument itself, cast to
		/// IConcSetupECEN, instead of the inherited ConcreteSetup. It also passes newly constructed
		/// project data objects in place of the inherited ones.
		/// </summary>
		public override IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new LongtermLossesEc2(setup as IConcSetupECEN, new ProjectDataConcreteEc2() as IProjectDataConcreteEc2, new GALVENO.ProjectData.ProjectData() as IProjectData, reinforcedSectionModelCreator as IReinforcedSectModelFactory);

			// checkTime goes into the input here, together with the current loads and member data.
			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData, time: checkTime);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Computes cross-section characteristics on a section model, with no load input. The model
		/// type defaults to the concrete stress calculation model, and checkTime sets the material
		/// diagram time.
		/// </summary>
		public override ISectModelCalcChar CalculateCssCharacteristics(object setup, object section, TypeOfCharacteristics typeOfCharacterstics,
			int componentMask, int subtractComponentMask = 0, double checkTime = 2.4192e+06, ReinfSectModelType reinfSectModelType = ReinfSectModelType.CalculationConcreteStress)
		{


			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			IMatDiagramConcreteParam matPar = new MatDiagramConcreteParam(memberData: MemberData, time: checkTime);

			IReinforcedSectModel reinfModel = reinforcedSectionModelCreator.GetModel(reinfSectModelType, section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, matPar, false);

			// The mask values are copied into the settings unchanged. subtractComponentMask
			// defaults to 0, so unless the caller sets it, the calculator gets a zero subtract
			// mask.
			ICSSCharsSettings settings = new CSSCharsSettings();

			settings.CharsType = typeOfCharacterstics;
			settings.ComponentMask = componentMask;
			settings.SubtractMask = subtractComponentMask;

			return CssCharsCalculator.GetCssModelCharact(reinfModel, settings, false);
		}

		/// <summary>
		/// Cross-section state calculation through the usual chain. checkTime is not forwarded.
		/// </summary>
		public override IResultCheckBase CalculateStateOfCrossSection(object setup, object section, double checkTime)
		{
			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			var reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new CrossSectionStateCalculatorEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}


		/// <summary>
		/// Reinforcement design through the same chain. It has no time parameter, and its input
		/// carries none either.
		/// </summary>
		public override IResultCheckBase DesignReinforcement(object setup, object section)
		{

			var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as GALVENO.Services.Setup.ICalculationSetup);

			ReinforcedSectModelFactory reinforcedSectionModelCreator = new ReinforcedSectModelFactory(modelCreatorFactory as IModelCreatorFactory);

			var calc = new DesignReinforcementEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, reinforcedSectionModelCreator);

			var calcInputParam = new CalculationInputParam(section as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection, Loads.LoadsInSection, MemberData);

			return calc.Calculate(calcInputParam);
		}

		/// <summary>
		/// Empty override: a time passed here is not stored. Times reach the calculations only as
		/// arguments to each method.
		/// </summary>
		public override void SetTime(double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Keeps at most one updatable load per combination type, load type and time. Objects that
		/// are not IInternalForce are ignored without any error.
		/// </summary>
		public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.ULS, LoadType loadType = LoadType.Load, double timeInstallation = 2.4192e+06)
		{		
			if (forces is IInternalForce)
			{
				// Times are compared with exact double equality. For example, a second ULS Load
				// call at 2.4192e+06 replaces the stored impulse, while a call at 2.4192e+06 + 1
				// adds a new load. FirstOrDefault means that only the first of several matching
				// loads is updated.
				var load = Loads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation).FirstOrDefault();

				if (load != null)
				{
					load.LoadImpulse = forces;
				}
				else
				{					
					Loads.AddLoad(forces, combiType, loadType, timeInstallation);
				}
			}
		}

		/// <summary>
		/// Empty override: action stages passed here have no effect on any check.
		/// </summary>
		public override void AddActionStage(object forces, double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Empty override: initial internal forces on a concrete component are dropped.
		/// </summary>
		public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
		{
		}

		/// <summary>
		/// Empty override: an initial plane deformation on a component is dropped.
		/// </summary>
		public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
		{
		}

		/// <summary>
		/// Empty override: initial stress in a reinforcement bar is not kept.
		/// </summary>
		public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Empty override: tendon stresses and losses are not recorded, so prestress never reaches
		/// the calculations through this method.
		/// </summary>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Empty override for a tendon stress given with relaxation.
		/// </summary>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Empty override for a tendon stress given alone.
		/// </summary>
		public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2.4192e+06)
		{
		}

		/// <summary>
		/// Empty override: prestress effects are not added to Loads.
		/// </summary>
		public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
		{
		}

		/// <summary>
		/// Puts the shared section, its check member and the reinforced section into a single check
		/// project that uses the base class's container storage.
		/// </summary>
		public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
		{
			var singleProject = new SingleCheckProject(ContStorage);

			var projectData = new GALVENO.ProjectData.ProjectData() { DateOfCreate = DateTime.Now, Description = "Data from COM interface (CI.InteropSupport)" };

			var concMat = GetDefaultMatConcrete(reinfSection);

			var rebarMat = GetDefaultMaterialReinforcement(reinfSection);

			var projectDataConcrete = new ProjectDataConcreteEc2()
			{
				DefaultConcreteMaterial = concMat as IMatConcrete,
				DefaultReinforcementMaterial = rebarMat as IMatReinforcement
			};

			// The shared section goes into the section container, which is refreshed right after
			// the add.
			var sectionContainer = singleProject.ContainerStorage.GetContainer<ISingleCheckSection>();

			sectionContainer.Add(standardSection);

			sectionContainer.Refresh();

			// Removes the member data attribute the check member already holds before adding the
			// current MemberData. Without this step, the member could hold two such attributes.
			standardSection.CheckMember.RemoveAttribute(standardSection.CheckMember.GetAttribute<IConcreteMemberData>());
			
			standardSection.CheckMember.AddAttribute(MemberData);
			
			// The check member is also registered in its own container, so the project knows about
			// both the section and the member.
			var sectionStore = singleProject.ContainerStorage.GetContainer<ICheckMember>();

			sectionStore.Add(standardSection.CheckMember);

			// The section object is cast with "as" to IReinforcedSection before it is added to the
			// project.
			singleProject.AddReinforcedSection(reinfSection as GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection);


		}


	}

}
