/*
 * Names the export tasks; its single member is ConnectionList.
 */
namespace SyneLin.BimToConnections.Client;

public enum ConnectionExportTasks
{
	ConnectionList
}
