/*
 * Builds a DRD main data contract for a concrete wall. Create fills in project data, the annex
 * type, a fixed default material, member data and the assembly version, and gets the geometry
 * items from InitMainData. InitMainData walks every 2D element of every member of the wall and
 * calls CreateWall, which turns the element into a wall item plus opening items for the openings
 * in its region. One counter, passed by ref through CreateWall and CreateOpening, numbers walls
 * and openings in a single running sequence, and each opening points back to its wall through that
 * number.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Setup;
using GALVENO.DataModel;
using DRDModeler.Data;
using DRDModeler.Tools;
using SyneLin.Common;
using SyneLin.DRDesign.Data;
using SyneLin.DRDesign;
using SyneLin.DRDesignBuilder;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using System;
using System.Collections.Generic;
using System.Linq;
using DRDModeler.DRDPlugIn;
using GALVENO.ProjectData;
using SyneLin.GeometricItems;
using System.Windows;

namespace PrideZa.DRDStructuralModel
{
    public class ConcreteWallCreator : IConcreteWallCreator
    {
        public MainDataContract Create(IServiceInputParam serviceInputParam, IConcreteWall wall)
        {
            MainDataContract mainData = new MainDataContract()
            {
                Version = 42
            };

            CodeType code = serviceInputParam.ProjectData.Code.GetCodeType();
            mainData.ProjectData = DRDModeler.Data.ProjectData.Default(code);
            // The project's code-dependent data must be IProjectDataEc; otherwise the as cast
            // gives null and reading AnnexCode throws a NullReferenceException.
            NationalAnnexCode annexCode = (serviceInputParam?.ProjectData?.CodeDependentData as IProjectDataEc).AnnexCode;
            mainData.ProjectData.AnnexCode = CreatorTools.GetAnnexType(annexCode);

            mainData.Items = InitMainData(wall);

            mainData.Material = new Dictionary<int, MaterialData>();
            mainData.CrossSection = new Dictionary<int, CrossSectionData>();

            // Member data 1 is the entry that every wall refers to through MemberDataId in
            // InitMainData.
            mainData.MemberData = new Dictionary<int, MemberDataData>();
            mainData.MemberData.Add(1, MemberDataData.Default);

            mainData.ReportSetup = new ReportSetupData();

            mainData.DRDMaterialData = InitDefaultDRDMaterialData();
            mainData.UsersHistory = new List<SyneLin.WsBasicTypes.Data.VersionData>();

            // Records the version of the assembly this code is in, not the version of the caller's
            // assembly.
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var assemblyName = assembly.GetName();
            mainData.AssemblyVersion = assemblyName.Version.ToString();
            
            ISTools.UpdateISInfo(mainData, 0);
          
            return mainData;
        }

        /// <summary>
        /// Returns one entry per element that CreateWall accepts; an element it rejects adds no
        /// entry and uses no id.
        /// </summary>
        Dictionary<int, MainData> InitMainData(IConcreteWall wall)
        {
            var result = new Dictionary<int, MainData>();

            int _id = 0;
            foreach (IMember2D member2D in wall.Members)
            {
                foreach (IElement2D element2D in member2D.Elements2D)
                {

                    MainData wallData = CreateWall(element2D, ref _id);

                    if (wallData != null)
                    {
                        // Every entry gets the name of the whole wall, so the entries from one
                        // wall share a name.
                        wallData.Header.Name = wall.Name;
                        wallData.MemberDataId = 1;
                        // The key is the counter after CreateWall, which is the last id the
                        // element used. For example, a first element with two openings gets wall 1
                        // and openings 2 and 3, is stored under key 3, and the next element's wall
                        // starts at 4.
                        result.Add(_id, wallData);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the single default concrete material entry: id 1, linked to material id 1, named
        /// C1 from the type letter, and holding the type's default library data.
        /// </summary>
        Dictionary<int, DRDMaterialData> InitDefaultDRDMaterialData()
        {
            string type = "C";
            string typeGuid = "EE8CE289-3C71-420D-9E0F-49C8B8A59600";
            var guid = new Guid(typeGuid);
            var factory = CreatorTools.GetDRDMaterialFactory();
            var item = factory.CreateType(guid);

            var data = item.GetDefaultLibData();

            var material = new Dictionary<int, DRDMaterialData> {
                { 1,
                    new DRDMaterialData()
                    {
                        Id = 1,
                        MaterialId = new List<int>() { 1 },
                        Name = string.Format("{0}1", type),
                        TypeId = guid,
                        LibData = data
                    }
                }
            };
            return material;
        }

        /// <summary>
        /// Returns null and leaves id unchanged when the factory's default data is not WallData or
        /// when no area vector is found for the outline; the area vector is only tested here and is
        /// not used afterwards.
        /// </summary>
        MainData CreateWall(IElement2D element2D, ref int id)
        {
            var factory = CreatorTools.GetLibDataFactory();
            var item = factory.CreateType(SyneLin.DRDesign.DRDesignCmdTypes.CreateWallCommandGuid);

            var wallData = item.GetDefaultDRDesignData() as SyneLin.DRDesign.Data.WallData;
            if (wallData is null)
                return null;

            Vector3D areaVector = new Vector3D();
            if (GeomOperation.GetAreaVector(element2D.GeometricRegion.Outline, ref areaVector))
            {
                var mainData = MainData.Default;
                wallData.ShapeCode = 1;
                // The id is incremented here, before FromDRD and GeomData use it, so the wall takes
                // the next free number; for example, starting at 0 the first wall gets 1.
                wallData.OperationId = ++id;
                wallData.Thickness = element2D.Thickness;

                IRegion2D region2D = GeomOperation.ConvertTo2D(element2D.GeometricRegion);
                wallData.GeneralShape = Geometry2DConvertor.Convert(region2D.Outline);

                //concreate data from another place
                wallData.MaterialName = "#1";

                // Converts the filled wall data to library item data and stores the wall's id in
                // AddData as a binary-serialized IntParam.
                SyneLin.WsLib.LibItemData libData = item.FromDRD(wallData, null);
                libData.AddData = SyneLin.Common.DataSerializer<SyneLin.WsLib.IntParam>.WriteBIN(new SyneLin.WsLib.IntParam()
                {
                    Value = id
                });

                var geomData = new GeomData()
                {
                    Id = id,
                    Name = "W" + id.ToString(),
                    CommandId = SyneLin.DRDesign.DRDesignCmdTypes.CreateWallCommandGuid,
                    Data = libData
                };

                // Captured before the loop, because CreateOpening advances id for each opening,
                // while every opening must point to this wall.
                int masterWallID = id;
                mainData.Geometry.Add(geomData.Id, geomData);

                if(region2D.Openings.Any()){
                    foreach (var opening2D in region2D.Openings)
                    {
                        GeomData openingGeomData = CreateOpening(factory, opening2D, masterWallID, ref id);
                        if (openingGeomData != null) 
                            mainData.Geometry.Add(openingGeomData.Id, openingGeomData);
                    }
                }
                return mainData;
            }

            return null;
        }

        /// <summary>
        /// Builds an opening item with the same steps as a wall and reuses the caller's factory. It
        /// returns null without taking an id when the default data is not OpeningData.
        /// </summary>
        GeomData CreateOpening(LibDataFactory factory, IPolyLine2D opening, int masterWallID, ref int id)
        {
            var item = factory.CreateType(SyneLin.DRDesign.DRDesignCmdTypes.CreateOpeningCommandGuid);

            var wallData = item.GetDefaultDRDesignData() as SyneLin.DRDesign.Data.OpeningData;
            if (wallData is null)
                return null;

            wallData.OperationId = ++id;
            wallData.ShapeCode = 1;
            // The wall's OperationId is the running geometry id, the same value as masterWallID,
            // so the path resolves to the parent wall.
            wallData.MasterComponentPath = $"WallByOperationId({masterWallID})";
            wallData.GeneralShape = Geometry2DConvertor.Convert(opening);

            SyneLin.WsLib.LibItemData libData = item.FromDRD(wallData, null);
            libData.AddData = SyneLin.Common.DataSerializer<SyneLin.WsLib.IntParam>.WriteBIN(new SyneLin.WsLib.IntParam()
            {
                Value = id
            });

            return new GeomData()
            {
                Id = id,
                Name = "O" + id.ToString(),
                CommandId = SyneLin.DRDesign.DRDesignCmdTypes.CreateOpeningCommandGuid,
                Data = libData
            };
        }

    }
}
