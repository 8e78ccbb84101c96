// Stand-in for the analyzer platform: the instrument's services by interface.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>Hands out the one message, system data and save/recall service.</summary>
    public static class InstrumentServiceProvider
    {
        private static readonly MessageService s_messages = new MessageService();
        private static readonly SystemDataService s_systemData = new SystemDataService();
        private static readonly SaveRecallService s_saveRecall = new SaveRecallService();

        public static T GetService<T>() where T : class
        {
            return (s_messages as T) ?? (s_systemData as T) ?? (s_saveRecall as T);
        }
    }
}
