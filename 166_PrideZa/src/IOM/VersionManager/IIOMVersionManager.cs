/*
 * Contract for converting open-model XML, read from a string or a stream, to a newer or a given
 * older version.
 */
using System;
using System.IO;

namespace PrideZa.IOM.VersionManager
{
    public interface IIOMVersionManager
    {
        string UpgradeModel(string openModelXml);
        string UpgradeModel(Stream openModel);
        string DowngradeModel(string openModelXml, Version version);
        string DowngradeModel(Stream openModel, Version version);
    }
}
