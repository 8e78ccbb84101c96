// Stand-in for the analyzer platform: gives shared platform parameters their SCPI.
using System.Collections.Generic;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public static class StateSharing
    {
        /// <summary>Registers command and query for each entry that is a parameter with a SCPI string.</summary>
        public static void Configure(ApplicationBase application, Dictionary<string, SharingInfo> table)
        {
            foreach (KeyValuePair<string, SharingInfo> entry in table)
            {
                IParameter parameter = application.DataDictionary[entry.Key] as IParameter;
                if (parameter != null && !string.IsNullOrEmpty(entry.Value.Scpi))
                {
                    application.ScpiExtender.SetScpiCommand(parameter, entry.Value.Scpi);
                    application.ScpiExtender.SetScpiQuery(parameter, entry.Value.Scpi);
                }
            }
        }
    }
}
