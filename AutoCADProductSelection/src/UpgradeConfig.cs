/*
 * Maps AutoCAD registry version key names, ignoring case, to the plug-in's .arx loader file and to
 * its per-version bin subfolder; both tables share the same six keys.
 */
using System;
using System.Collections.Generic;

namespace AutoCADProductSelection
{
    public static class UpgradeConfig
    {
        public static readonly string ApplicationName = "AlviFen 2018";
        /// <summary>
        /// RegistryReader accepts only the version keys listed here, and RegistryWriter takes the
        /// loader file name from this table.
        /// </summary>
        public static readonly Dictionary<string, string> ArxMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"R19.0", "AlviFen 2013.arx"},
            {"R19.1", "AlviFen 2013.arx"},
            {"R20.0", "AlviFen 2015.arx"},
            {"R20.1", "AlviFen 2015.arx"},
            {"R21.0", "AlviFen 2017.arx"},
            {"R22.0", "AlviFen 2018.arx"},
        };

        /// <summary>
        /// FileCopier takes the source subfolder of the ribbon DLL from this table.
        /// </summary>
        public static readonly Dictionary<string, string> FolderMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"R19.0",@"bin\2013"},
            {"R19.1",@"bin\2013"},
            {"R20.0",@"bin\2015"},
            {"R20.1",@"bin\2015"},
            {"R21.0",@"bin\2017"},
            {"R22.0",@"bin\2018"},
        };


    }
}
