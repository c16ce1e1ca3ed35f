/*
 * Registers connection data classes, command classes and parameter wrappers in a Unity container,
 * and keeps a static array of the data types involved. RegisterAll is the entry point: it rejects
 * a null container, runs RegisterCommands, then RegisterParamWrappers, and only after both returns
 * does it append two base data types to CommandDataTypes. Every registration is named with a full
 * type name from Type.ToString(). A data object and its command object are resolved through one
 * shared key, the command class's full name, and a wrapper is resolved through its own class's
 * full name. CommandDataTypes is a public static field that RegisterAll reassigns, so what callers
 * see in it depends on whether and how often RegisterAll has run.
 */
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Wrapper;
using Unity;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.CompilerServices;

namespace SyneLin.Connections
{
	/// <summary>
	/// Holds only static members; the one piece of shared state is the CommandDataTypes array,
	/// which every caller in the process sees and which RegisterAll replaces.
	/// </summary>
	public class ConnectionRegistration
	{
		/// <summary>
		/// Array of all known comamnds
		/// </summary>
		public static Type[] CommandDataTypes =  new Type[]
			{
				typeof(Data.WeldData),
				typeof(Data.RectPlateByPosOnBeamData),
				typeof(Data.RectPlateByPlaneAndLineData),
				typeof(Data.RectPlateByReferencePointData),
				typeof(Data.CutCommandData),
				typeof(Data.CreateSegmentCommandData),

				typeof(Data.PlateWidenerData),
				typeof(Data.ColumnWidenerData),
				typeof(Data.GussetPlateData),
				typeof(Data.GussetData),
				typeof(Data.GussetData),
				typeof(Data.PlateOpeningData),
				typeof(Data.BasePlateData),
				typeof(Data.AnchoringData),
				typeof(Data.FasteningData),
				typeof(Data.BasePlateAnchoringData),
				typeof(Data.RibData),

				typeof(Data.StiffenerData),
				typeof(Data.Plate2PlateData),
				typeof(Data.BeamSegmentStubData),
				typeof(Data.EndPlateData),
				typeof(Data.EndPlateOnFlangesData),
				typeof(Data.FinPlateData),
				typeof(Data.FinPlateData),
				typeof(Data.ConcreteBlockData),
				typeof(Data.ConnectorGridData),
				typeof(Data.SpliceData),
				typeof(Data.TonguePlateData),
				typeof(Data.TonguePlateData),
				typeof(Data.CleatData),

				typeof(Data.GeneralPlateData),
				typeof(Data.CutPlateData),
				typeof(Data.WorkPlaneData),
				typeof(Data.GeneralWeldData),
				typeof(Data.AddedMemberData),
				typeof(Data.CutBeamByBeamData),
				typeof(Data.CutBeamData),
				typeof(Data.DissipativeItemCommandData),
				typeof(Data.SolidData),
				typeof(Data.MemberOpeningData),
				typeof(Data.MemberTransversalStiffenerData),
				typeof(Data.MemberLongitudinalStiffenerData),
				typeof(Data.MemberCutPlateData),
				typeof(Data.TimberGussetPlateData),
				typeof(Data.TimberGussetMemberData),
				typeof(Data.TimberConnectingPlateData),
				typeof(Data.MemberAddedMemberData),
				typeof(Data.MemberCutBeamData),
				typeof(Data.MemberGeneralWeldData)


        };

		/// <summary>
		/// Register all available command types to <paramref name="container"/>
		/// </summary>
		public static void RegisterAll(IUnityContainer container)
		{
			// This check guards only this entry point; RegisterCommands and RegisterParamWrappers
			// are public as well and pass the container straight to the Unity extension methods
			// without testing it.
			if (container == null)
			{
				throw new ArgumentNullException(nameof(container));
			}

			// Commands are registered before wrappers, and the array is extended last, so an
			// exception thrown by either registration step leaves CommandDataTypes with its
			// initial entries.
			RegisterCommands(container);
			RegisterParamWrappers(container);
			// Worked example: the initializer lists 49 types, so the list starts with capacity 52,
			// takes the 49 entries, then the two base types, and yields a 51-entry array.
			List<Type> paramWrappers = new List<Type>(CommandDataTypes.Length + 3);
			paramWrappers.AddRange(CommandDataTypes);
			// The two base types go after every concrete data type, so code that walks the array
			// in order meets each concrete type before ConnectionPartDataBase and PlateDataBase.
			paramWrappers.Add(typeof(ConnectionPartDataBase));
			paramWrappers.Add(typeof(PlateDataBase));
			// Assigning a new array replaces the field rather than changing the old array, so a
			// reference taken earlier still sees 49 entries. A second call starts from the
			// extended array and appends the two base types again, which gives 53 entries.
			CommandDataTypes = paramWrappers.ToArray();
		}

		/// <summary>
		/// Register all connection commands to Unity
		/// </summary>
		public static void RegisterCommands(IUnityContainer container)
		{
			// Each command gets two registrations under one name, the command class's full name:
			// ConnectionCmdData maps to its data class and IConnectionCommand maps to its command
			// class. Resolving both interfaces with that name yields a matching pair, and Unity's
			// default transient lifetime builds a new instance on every resolve. Because the name
			// comes from Type.ToString(), renaming a command class or moving it to another
			// namespace changes its key.
			container.RegisterType<ConnectionCmdData, CreateSegmentCommandData>(typeof(CreateSegmentCommand).ToString());
			container.RegisterType<IConnectionCommand, CreateSegmentCommand>(typeof(CreateSegmentCommand).ToString());
			container.RegisterType<ConnectionCmdData, PlateWidenerData>(typeof(PlateWidenerCommand).ToString());
			container.RegisterType<IConnectionCommand, PlateWidenerCommand>(typeof(PlateWidenerCommand).ToString());
			container.RegisterType<ConnectionCmdData, ColumnWidenerData>(typeof(ColumnWidenerCommand).ToString());
			container.RegisterType<IConnectionCommand, ColumnWidenerCommand>(typeof(ColumnWidenerCommand).ToString());
			container.RegisterType<ConnectionCmdData, GussetPlateData>(typeof(GussetPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, GussetPlateCommand>(typeof(GussetPlateCommand).ToString());

			// GussetData is registered under two names, one for GussetCommand and one for
			// GussetCommand3. Both keys therefore resolve a GussetData, while each resolves its
			// own command class, and the array lists GussetData twice as well.
			container.RegisterType<ConnectionCmdData, GussetData>(typeof(GussetCommand).ToString());
			container.RegisterType<IConnectionCommand, GussetCommand>(typeof(GussetCommand).ToString());
			container.RegisterType<ConnectionCmdData, GussetData>(typeof(GussetCommand3).ToString());
			container.RegisterType<IConnectionCommand, GussetCommand3>(typeof(GussetCommand3).ToString());
			
			container.RegisterType<ConnectionCmdData, PlateOpeningData>(typeof(PlateOpeningCommand).ToString());
			container.RegisterType<IConnectionCommand, PlateOpeningCommand>(typeof(PlateOpeningCommand).ToString());

            container.RegisterType<ConnectionCmdData, BasePlateData>(typeof(CreateBasePlateCommand).ToString());
            container.RegisterType<IConnectionCommand, CreateBasePlateCommand>(typeof(CreateBasePlateCommand).ToString());
            
            // The key here is the full name of CreateBasePlateAnchoring, which has no Command
            // suffix, so keys cannot be built by adding a fixed suffix to a base name.
            container.RegisterType<ConnectionCmdData, BasePlateAnchoringData>(typeof(CreateBasePlateAnchoring).ToString());
            container.RegisterType<IConnectionCommand, CreateBasePlateAnchoring>(typeof(CreateBasePlateAnchoring).ToString());

            container.RegisterType<ConnectionCmdData, RibData>(typeof(CreateRibCommand).ToString());
            container.RegisterType<IConnectionCommand, CreateRibCommand>(typeof(CreateRibCommand).ToString());

            container.RegisterType<ConnectionCmdData, StiffenerData>(typeof(StiffenerCommand).ToString());
            container.RegisterType<IConnectionCommand, StiffenerCommand>(typeof(StiffenerCommand).ToString());
            container.RegisterType<ConnectionCmdData, Plate2PlateData>(typeof(Plate2PlateCommand).ToString());
            container.RegisterType<IConnectionCommand, Plate2PlateCommand>(typeof(Plate2PlateCommand).ToString());

			container.RegisterType<ConnectionCmdData, BeamSegmentStubData>(typeof(BeamSegmentStubCommand).ToString());
            container.RegisterType<IConnectionCommand, BeamSegmentStubCommand>(typeof(BeamSegmentStubCommand).ToString());
            container.RegisterType<ConnectionCmdData, EndPlateData>(typeof(EndPlateCommand).ToString());
            container.RegisterType<IConnectionCommand, EndPlateCommand>(typeof(EndPlateCommand).ToString());
            container.RegisterType<ConnectionCmdData, EndPlateOnFlangesData>(typeof(EndPlateOnFlangesCommand).ToString());
            container.RegisterType<IConnectionCommand, EndPlateOnFlangesCommand>(typeof(EndPlateOnFlangesCommand).ToString());
            container.RegisterType<ConnectionCmdData, FinPlateData>(typeof(FinPlateCommand).ToString());
            container.RegisterType<IConnectionCommand, FinPlateCommand>(typeof(FinPlateCommand).ToString());
            // FinPlateData is shared in the same way by FinPlateCommand and FinPlateCommand2.
            container.RegisterType<ConnectionCmdData, FinPlateData>(typeof(FinPlateCommand2).ToString());
            container.RegisterType<IConnectionCommand, FinPlateCommand2>(typeof(FinPlateCommand2).ToString());

			container.RegisterType<ConnectionCmdData, ConnectorGridData>(typeof(ConnectorGridCommand).ToString());
            container.RegisterType<IConnectionCommand, ConnectorGridCommand>(typeof(ConnectorGridCommand).ToString());
            container.RegisterType<ConnectionCmdData, SpliceData>(typeof(CreateSpliceCommand).ToString());
            container.RegisterType<IConnectionCommand, CreateSpliceCommand>(typeof(CreateSpliceCommand).ToString());

			
			container.RegisterType<ConnectionCmdData, TonguePlateData>(typeof(TonguePlateCommand).ToString());
			container.RegisterType<IConnectionCommand, TonguePlateCommand>(typeof(TonguePlateCommand).ToString());
			// TonguePlateData likewise backs two keys, TonguePlateCommand and TonguePlateCommand2.
			container.RegisterType<ConnectionCmdData, TonguePlateData>(typeof(TonguePlateCommand2).ToString());
			container.RegisterType<IConnectionCommand, TonguePlateCommand2>(typeof(TonguePlateCommand2).ToString());
			
			container.RegisterType<ConnectionCmdData, CleatData>(typeof(CleatCommand).ToString());
			container.RegisterType<IConnectionCommand, CleatCommand>(typeof(CleatCommand).ToString());

			container.RegisterType<ConnectionCmdData, GeneralPlateData>(typeof(GeneralPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, GeneralPlateCommand>(typeof(GeneralPlateCommand).ToString());
			container.RegisterType<ConnectionCmdData, CutPlateData>(typeof(CutPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, CutPlateCommand>(typeof(CutPlateCommand).ToString());
			container.RegisterType<ConnectionCmdData, WorkPlaneData>(typeof(WorkPlaneCommand).ToString());
			container.RegisterType<IConnectionCommand, WorkPlaneCommand>(typeof(WorkPlaneCommand).ToString());
			container.RegisterType<ConnectionCmdData, GeneralWeldData>(typeof(GeneralWeldCommand).ToString());
			container.RegisterType<IConnectionCommand, GeneralWeldCommand>(typeof(GeneralWeldCommand).ToString());
			container.RegisterType<ConnectionCmdData, AddedMemberData>(typeof(AddedMemberCommand).ToString());
			container.RegisterType<IConnectionCommand, AddedMemberCommand>(typeof(AddedMemberCommand).ToString());
			container.RegisterType<ConnectionCmdData, CutBeamByBeamData>(typeof(CutBeamByBeamCommand).ToString());
			container.RegisterType<IConnectionCommand, CutBeamByBeamCommand>(typeof(CutBeamByBeamCommand).ToString());
			container.RegisterType<ConnectionCmdData, CutBeamData>(typeof(CutBeamCommand).ToString());
			container.RegisterType<IConnectionCommand, CutBeamCommand>(typeof(CutBeamCommand).ToString());
			// The data and command names differ here: the key is the full name of
			// DissipativeZoneCommand, while the data class is DissipativeItemCommandData, so the
			// key cannot be derived from the data class name.
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(typeof(DissipativeZoneCommand).ToString());
			container.RegisterType<IConnectionCommand, DissipativeZoneCommand>(typeof(DissipativeZoneCommand).ToString());
			container.RegisterType<ConnectionCmdData, SolidData>(typeof(SolidCommand).ToString());
			container.RegisterType<IConnectionCommand, SolidCommand>(typeof(SolidCommand).ToString());
			// The member commands from here on are referenced through StructCommands, so their
			// keys are the full names of those types as ToString() returns them.
			container.RegisterType<ConnectionCmdData, MemberOpeningData>(typeof(StructCommands.MemberOpeningCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberOpeningCommand>(typeof(StructCommands.MemberOpeningCommand).ToString());
			// In this pair and the next, the data and command names use different wording, so a
			// lookup has to start from the command type itself.
			container.RegisterType<ConnectionCmdData, MemberTransversalStiffenerData>(typeof(StructCommands.MemberTranStiffenerCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberTranStiffenerCommand>(typeof(StructCommands.MemberTranStiffenerCommand).ToString());
			container.RegisterType<ConnectionCmdData, MemberLongitudinalStiffenerData>(typeof(StructCommands.MemberLongStiffenerCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberLongStiffenerCommand>(typeof(StructCommands.MemberLongStiffenerCommand).ToString());
			container.RegisterType<ConnectionCmdData, MemberCutPlateData>(typeof(StructCommands.MemberCutPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberCutPlateCommand>(typeof(StructCommands.MemberCutPlateCommand).ToString());
			// TimberGussetMemberData appears in the array and has a wrapper, but gets no command
			// pair in this method. The same holds for WeldData, the three RectPlate data types,
			// CutCommandData, AnchoringData, FasteningData and ConcreteBlockData.
			container.RegisterType<ConnectionCmdData, TimberGussetPlateData>(typeof(TimberGussetPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, TimberGussetPlateCommand>(typeof(TimberGussetPlateCommand).ToString());
			container.RegisterType<ConnectionCmdData, TimberConnectingPlateData>(typeof(TimberConnectingPlateCommand).ToString());
			container.RegisterType<IConnectionCommand, TimberConnectingPlateCommand>(typeof(TimberConnectingPlateCommand).ToString());
			container.RegisterType<ConnectionCmdData, MemberAddedMemberData>(typeof(StructCommands.MemberAddedMemberCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberAddedMemberCommand>(typeof(StructCommands.MemberAddedMemberCommand).ToString());
			container.RegisterType<ConnectionCmdData, MemberCutBeamData>(typeof(StructCommands.MemberCutBeamCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberCutBeamCommand>(typeof(StructCommands.MemberCutBeamCommand).ToString());
			container.RegisterType<ConnectionCmdData, MemberGeneralWeldData>(typeof(StructCommands.MemberGeneralWeldCommand).ToString());
			container.RegisterType<IConnectionCommand, StructCommands.MemberGeneralWeldCommand>(typeof(StructCommands.MemberGeneralWeldCommand).ToString());
        }

		/// <summary>
		/// Register all param wrappers to Unity
		/// </summary>
		public static void RegisterParamWrappers(IUnityContainer container)
		{
			// Every wrapper is registered against object under its own full type name, so it is
			// reached only by name, for example Resolve<object>(typeof(WeldDataWrp).ToString()).
			// The 49 lines follow CommandDataTypes entry for entry and in the same order.
			container.RegisterType<object, Wrapper.WeldDataWrp>(typeof(WeldDataWrp).ToString());
			container.RegisterType<object, Wrapper.RectPlateByPosOnBeamParamWrp>(typeof(RectPlateByPosOnBeamParamWrp).ToString());
			container.RegisterType<object, Wrapper.RectPlateByPlaneAndLineParamWrp>(typeof(RectPlateByPlaneAndLineParamWrp).ToString());
			container.RegisterType<object, Wrapper.RectPlateByReferencePointParamWrp>(typeof(RectPlateByReferencePointParamWrp).ToString());
			container.RegisterType<object, Wrapper.CutCommandParamWrp>(typeof(CutCommandParamWrp).ToString());
			container.RegisterType<object, Wrapper.CreateSegmentParamWrp>(typeof(CreateSegmentParamWrp).ToString());

			container.RegisterType<object, Wrapper.PlateWidenerParamWrp>(typeof(PlateWidenerParamWrp).ToString());
			container.RegisterType<object, Wrapper.ColumnWidenerParamWrp>(typeof(ColumnWidenerParamWrp).ToString());
			container.RegisterType<object, Wrapper.GussetPlateParamWrp>(typeof(GussetPlateParamWrp).ToString());
			container.RegisterType<object, Wrapper.GussetParamWrp>(typeof(GussetParamWrp).ToString());
			// This line repeats the one above with the same name and type. Unity keeps one mapping
			// per type and name, so a single GussetParamWrp registration results, at the position
			// of the second GussetData entry in the array.
			container.RegisterType<object, Wrapper.GussetParamWrp>(typeof(GussetParamWrp).ToString());
			container.RegisterType<object, Wrapper.PlateOpeningParamWrp>(typeof(PlateOpeningParamWrp).ToString());
            container.RegisterType<object, Wrapper.BasePlateParamWrp>(typeof(BasePlateParamWrp).ToString());
            container.RegisterType<object, Wrapper.AnchoringParamWrp>(typeof(AnchoringParamWrp).ToString());
            container.RegisterType<object, Wrapper.FasteningParamWrp>(typeof(FasteningParamWrp).ToString());
            container.RegisterType<object, Wrapper.BasePlateAnchoringParamWrp>(typeof(BasePlateAnchoringParamWrp).ToString());

            container.RegisterType<object, Wrapper.RibParamWrp>(typeof(RibParamWrp).ToString());
            container.RegisterType<object, Wrapper.StiffenerParamWrp>(typeof(StiffenerParamWrp).ToString());
            container.RegisterType<object, Wrapper.Plate2PlateParamWrp>(typeof(Plate2PlateParamWrp).ToString());
            container.RegisterType<object, Wrapper.BeamSegmentStubParamWrp>(typeof(BeamSegmentStubParamWrp).ToString());
            container.RegisterType<object, Wrapper.EndPlateParamWrp>(typeof(EndPlateParamWrp).ToString());
            container.RegisterType<object, Wrapper.EndPlateOnFlangesParamWrp>(typeof(EndPlateOnFlangesParamWrp).ToString());
            container.RegisterType<object, Wrapper.FinPlateParamWrp>(typeof(FinPlateParamWrp).ToString());
            // Same repeat as for GussetParamWrp, matching the doubled FinPlateData entry.
            container.RegisterType<object, Wrapper.FinPlateParamWrp>(typeof(FinPlateParamWrp).ToString());
            container.RegisterType<object, Wrapper.ConcreteBlockParamWrp>(typeof(ConcreteBlockParamWrp).ToString());
            container.RegisterType<object, Wrapper.ConnectorGridParamWrp>(typeof(ConnectorGridParamWrp).ToString());
            container.RegisterType<object, Wrapper.SpliceParamWrp>(typeof(SpliceParamWrp).ToString());
			container.RegisterType<object, Wrapper.TonguePlateParamWrp>(typeof(TonguePlateParamWrp).ToString());
			// Same repeat again, matching the doubled TonguePlateData entry.
			container.RegisterType<object, Wrapper.TonguePlateParamWrp>(typeof(TonguePlateParamWrp).ToString());
			container.RegisterType<object, Wrapper.CleatParamWrp>(typeof(CleatParamWrp).ToString());
			
			container.RegisterType<object, Wrapper.GeneralPlateParamWrp>(typeof(GeneralPlateParamWrp).ToString());
			container.RegisterType<object, Wrapper.CutPlateParamWrp>(typeof(CutPlateParamWrp).ToString());
			container.RegisterType<object, Wrapper.WorkPlaneParamWrp>(typeof(WorkPlaneParamWrp).ToString());
			container.RegisterType<object, Wrapper.GeneralWeldParamWrp>(typeof(GeneralWeldParamWrp).ToString());
			container.RegisterType<object, Wrapper.AddedMemberParamWrp>(typeof(AddedMemberParamWrp).ToString());
			container.RegisterType<object, Wrapper.CutBeamByBeamParamWrp>(typeof(CutBeamByBeamParamWrp).ToString());
			container.RegisterType<object, Wrapper.CutBeamParamWrp>(typeof(CutBeamParamWrp).ToString());
			// DissipativeZoneParamWrp sits at the position of DissipativeItemCommandData in the
			// array, so this wrapper name follows the command's wording rather than the data
			// class's.
			container.RegisterType<object, Wrapper.DissipativeZoneParamWrp>(typeof(DissipativeZoneParamWrp).ToString());
			container.RegisterType<object, Wrapper.SolidParamWrp>(typeof(SolidParamWrp).ToString());
			// From here the wrapper names mostly end in Wrp rather than ParamWrp, with
			// TimberGussetMemberParamWrp the exception, so a wrapper key cannot be built by adding
			// a fixed suffix to a data name.
			container.RegisterType<object, Wrapper.MemberOpeningWrp>(typeof(MemberOpeningWrp).ToString());
			container.RegisterType<object, Wrapper.MemberTransversalStiffenerWrp>(typeof(MemberTransversalStiffenerWrp).ToString());
			container.RegisterType<object, Wrapper.MemberLongitudinalStiffenerWrp>(typeof(MemberLongitudinalStiffenerWrp).ToString());
			container.RegisterType<object, Wrapper.MemberCutPlateWrp>(typeof(MemberCutPlateWrp).ToString());
			container.RegisterType<object, Wrapper.TimberGussetPlateWrp>(typeof(TimberGussetPlateWrp).ToString());
			container.RegisterType<object, Wrapper.TimberGussetMemberParamWrp>(typeof(TimberGussetMemberParamWrp).ToString());
			container.RegisterType<object, Wrapper.TimberConnectingPlateWrp>(typeof(TimberConnectingPlateWrp).ToString());
			container.RegisterType<object, Wrapper.MemberAddedMemberWrp>(typeof(MemberAddedMemberWrp).ToString());
			container.RegisterType<object, Wrapper.MemberCutBeamWrp>(typeof(MemberCutBeamWrp).ToString());
			// This last wrapper lines up with the last initial array entry, MemberGeneralWeldData.
			// The two base types that RegisterAll appends get no wrapper registered here.
			container.RegisterType<object, Wrapper.MemberGeneralWeldWrp>(typeof(MemberGeneralWeldWrp).ToString());
        }
    }
}
