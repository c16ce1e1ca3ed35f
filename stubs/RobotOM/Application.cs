// Stand-in for the application objects of the outside analysis program's COM object model
// (RobotOM): the application ("Robot.Application"), its project and view manager, and the add-in
// interface with the command list the program hands an add-in. A program in memory: a test makes
// a RobotApplication over a RobotProject and calls the links as the program would.
using System.Collections.Generic;

namespace RobotOM
{
	public interface IRobotApplication
	{
		/// <summary>1 when the program's window is shown, 0 when it runs hidden.</summary>
		int Visible { get; set; }

		/// <summary>1 when the user can work in the program (the links set it after highlighting).</summary>
		int Interactive { get; set; }

		RobotProject Project { get; }

		double Version { get; }

		string ProgramVersion { get; }

		void Quit(IRobotQuitOption quit_option);
	}

	/// <summary>The program (its COM class "Robot.Application").</summary>
	public class RobotApplication : IRobotApplication
	{
		public RobotApplication(RobotProject project)
		{
			Project = project;
			Visible = 1;
			Interactive = 1;
		}

		public int Visible { get; set; }

		public int Interactive { get; set; }

		public RobotProject Project { get; private set; }

		public double Version { get; set; } = 36.0;

		public string ProgramVersion { get; set; } = "36.0";

		/// <summary>How the program was told to quit; null while it runs.</summary>
		public IRobotQuitOption? QuitOption { get; private set; }

		public void Quit(IRobotQuitOption quit_option)
		{
			QuitOption = quit_option;
			Visible = 0;
			Project = null;
		}
	}

	public interface IRobotProject
	{
		void Close();

		RobotViewMngr ViewMngr { get; }

		RobotStructure Structure { get; }

		string FileName { get; }
	}

	public class RobotProject : IRobotProject
	{
		public RobotProject(string fileName, RobotStructure structure)
		{
			FileName = fileName;
			Structure = structure;
			ViewMngr = new RobotViewMngr();
			IsOpen = true;
		}

		public RobotViewMngr ViewMngr { get; }

		public RobotStructure Structure { get; }

		public string FileName { get; }

		public bool IsOpen { get; private set; }

		public void Close()
		{
			IsOpen = false;
		}
	}

	public class RobotViewMngr
	{
		/// <summary>How many times the views were redrawn.</summary>
		public int RefreshCount { get; private set; }

		public void Refresh()
		{
			RefreshCount++;
		}
	}

	/// <summary>
	/// The interface the program calls on an add-in: Connect when it loads it, InstallCommands to
	/// fill its menu, DoCommand when the user picks a command, Disconnect when it unloads it.
	/// </summary>
	public interface IRobotAddIn
	{
		bool Connect(RobotApplication robot_app, int add_in_id, bool first_time);

		bool Disconnect();

		void DoCommand(int cmd_id);

		double GetExpectedVersion();

		int InstallCommands(RobotCmdList cmd_list);
	}

	/// <summary>The add-in's menu commands: id and text, in the order added.</summary>
	public class RobotCmdList
	{
		private readonly List<KeyValuePair<int, string>> commands = new List<KeyValuePair<int, string>>();

		public int Count => commands.Count;

		/// <summary>Adds a command; an id already there is refused.</summary>
		public bool New(int cmd_id, string cmd_name)
		{
			if (commands.Exists(c => c.Key == cmd_id))
			{
				return false;
			}
			commands.Add(new KeyValuePair<int, string>(cmd_id, cmd_name));
			return true;
		}
	}
}
