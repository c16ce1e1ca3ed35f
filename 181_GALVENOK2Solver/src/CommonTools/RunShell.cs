using System;
using System.Diagnostics;
using System.IO;

namespace CommonTools
{
    /// <summary>Starts external programs (the solvers) without a shell window.</summary>
    public class RunShell
    {
        /// <summary>
        /// Starts the program (a path, quoted or not) with the arguments in the working folder and
        /// returns the running process; its standard output and error stay with the console.
        /// Waiting for the process and disposing it is left to the caller.
        /// </summary>
        public Process ShellProces(string command, string arguments, string workingDirectory)
        {
            if (string.IsNullOrWhiteSpace(command))
                throw new ArgumentException("No program to start.", nameof(command));
            string fileName = command.Trim().Trim('"');
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The program to start does not exist.", fileName);
            var info = new ProcessStartInfo(fileName, arguments ?? string.Empty)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = string.IsNullOrEmpty(workingDirectory) ? Path.GetDirectoryName(fileName) : workingDirectory,
            };
            return Process.Start(info);
        }
    }
}
