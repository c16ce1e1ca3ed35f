// Stands in for the outside BIM host's environment client library: the deployed environment with
// its roles, and the environment kinds. Data only; deploying and reading environments is the
// host's service and is not here.
using System.Collections.Generic;

namespace Tekla.Environment.Api.ContractTypes
{
	/// <summary>Kind of a stored environment blob.</summary>
	public enum VersionedBlobType
	{
		Environment = 0,
		SharingModelFolder = 1,
	}

	/// <summary>Kind of an environment; the values match <see cref="VersionedBlobType"/>.</summary>
	public enum TeklaEnvironmentType
	{
		Environment = 0,
		SharingModelFolder = 1,
	}
}

namespace Tekla.Environment.Api.Client
{
	using Tekla.Environment.Api.ContractTypes;

	/// <summary>A role of an environment: its name and its ini file relative to the deployment folder.</summary>
	public class TeklaRole
	{
		public string RoleName { get; set; }

		public string RoleFile { get; set; }
	}

	/// <summary>An environment deployed on this machine.</summary>
	public class TeklaDeployedEnvironment
	{
		public TeklaDeployedEnvironment(string name, string id, string version)
		{
			Name = name;
			Id = id;
			Version = version;
		}

		public string Name { get; }

		public string Id { get; }

		public string Version { get; }

		public VersionedBlobType? Type { get; set; }

		/// <summary>Folder the environment is deployed into.</summary>
		public string DeploymentPath { get; set; }

		/// <summary>The environment's ini file.</summary>
		public string EnvIniFilePath { get; set; }

		public List<TeklaRole> Roles { get; set; } = new List<TeklaRole>();
	}
}
