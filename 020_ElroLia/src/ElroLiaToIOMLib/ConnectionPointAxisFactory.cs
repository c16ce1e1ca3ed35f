/*
 * Turns id-based connection data into connection points in the open model. For each
 * ConnectionPointData, AddConnectionPoints finds the model's existing Point3D by id and builds a
 * ConnectionPoint on it, named after the point. It then attaches every Member1D that the model
 * already holds for the listed member ids, through AddbeamToConnection, which skips repeats. A
 * connection is stored in the model only if at least one member got attached, and it gets a
 * project file name under DefaultFileNames.ConnectionDir. Dispose(true) runs ReleaseResources and
 * suppresses finalization.
 */
using System;
using System.Collections.Generic;
using ElroLia;
using System.IO;
using PrideZa.Plugin;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using System.Runtime.InteropServices;
using SyneLin.OpenModel;
using ElroLiaToIOMLib;
using GALVENO.Common;

namespace ElroLiaToIOMLib
{
    public partial class ConnectionPointAxisFactory : IDisposable
    {
        private unsafe IElroLiaModel* m_AxisModel;
        private ImportSelectionItems m_SelectionItem;

        /// <summary>
        /// Does nothing when connection is null. The ReferenceElement points at the member object,
        /// and the connected member's Id copies the member's Id so that repeats can be found.
        /// </summary>
        private void AddbeamToConnection(SyneLin.OpenModel.OpenModel openStructModel, SyneLin.OpenModel.Connection.ConnectionPoint connection, SyneLin.OpenModel.Model.Member1D mb)
        {
            if (connection != null)
            {
                ConnectedMember cm = new ConnectedMember();

                cm.MemberId = new ReferenceElement(mb);
                cm.Id = mb.Id;
                // Linear scan by Id: adding the same member twice leaves one entry, and the first
                // match returns before Add.
                foreach (ConnectedMember current in connection.ConnectedMembers)
                {
                    if (current.Id == cm.Id)
                    {
                        return;
                    }
                }
                connection.ConnectedMembers.Add(cm);
            }
        }

       
        private void AddConnectionPoints(ModelBIM modelBIM, IList<ConnectionPointData> ConnetionPointDataList)
        {
            foreach (ConnectionPointData connectionItem in ConnetionPointDataList)
            {
                ConnectionPoint connection = new ConnectionPoint();
                // The lookup goes by a probe object that carries only the Id. A null result means
                // the model has no such point, and the whole entry is skipped.
                Point3D point = (Point3D)modelBIM.Model.GetExistingObject(new Point3D() { Id = connectionItem.IdPoint });
                if (point == null)
                {
                    continue;
                }

                connection.Node = new ReferenceElement(point);
                // The connection reuses the point's Id, so the connection and its node share one
                // number.
                connection.Id = point.Id;
                connection.Name = "Con " + point.Name;

                // Member ids the model doesn't hold are dropped quietly, so a connection may end
                // up with fewer members than listed.
                foreach (int item in connectionItem.ConnectedMembers)
                {
                    //get our member 1d from Model store
                    Member1D member = (Member1D)modelBIM.Model.GetExistingObject(new Member1D() { Id = item });
                    if (member != null)
                    {
                        AddbeamToConnection(modelBIM.Model, connection, member);
                    }
                }

                // A point whose members were all missing or never listed yields no connection at
                // all.
                if (connection.ConnectedMembers.Count > 0)
                {
                    // Example: point Id 12 gives "conn-12.ideaCon", joined to the connection
                    // directory with Path.Combine.
                    String name = "conn-" + point.Id + ".ideaCon";

                    connection.ProjectFileName = System.IO.Path.Combine(DefaultFileNames.ConnectionDir, name);
                    modelBIM.Model.AddObject(connection);
                }
            }
        }

        /// <summary>
        /// Only the disposing == true path releases anything; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Stops the runtime from finalizing an object that has already been disposed.
            GC.SuppressFinalize(this);
        }
    }
}
