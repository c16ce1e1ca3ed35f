// Part of the Tortetra Engineer stand-in: the third party connector process.
using System;

namespace TortetraEngineer
{
    internal sealed class Connector
    {
        private readonly string settingsFile;

        internal Connector(string settingsFile)
        {
            this.settingsFile = settingsFile;
        }

        internal bool Poll()
        {
            return false;
        }
    }
}
