// Stand-in for the analyzer platform: system data; the licence flags stay false.
using System.Collections;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>Holds the platform database the modes copy.</summary>
    public class SystemDataService : ISystemDataService
    {
        private readonly DataDictionary m_data = new DataDictionary();

        public SystemDataService()
        {
            Hashtable database = new Hashtable();
            database["PreampMaxFreq"] = 3.6e9;
            database["DigitalCATVJ83ACLicense"] = false;
            database["DigitalCATVJ83BLicense"] = false;
            m_data.Add("PlatformDatabase", database);
        }

        public IDataDictionary DataDictionary
        {
            get { return m_data; }
        }
    }
}
