// Stand-in for the analyzer platform's licence server: it always refuses.
using System;
using Agilent.SA.LogicalLicenseInterfaces;

namespace Agilent.SA.LicenseHandlerInterfaces
{
    /// <summary>Every licence is answered as not in force, with no licence state, and never changes.</summary>
    public class LicenseHandlerHelper : ILogicalLicenseHandler, ILogicalLicenseInfo
    {
        public static ILogicalLicenseHandler GetLicenseHandler()
        {
            return new LicenseHandlerHelper();
        }

        public bool State
        {
            get { return false; }
        }

        public object Property
        {
            get { return null; }
        }

        public ILogicalLicenseInfo GetLicenseInfo(string name)
        {
            return this;
        }

        public void Subscribe(string name, EventHandler handler)
        {
        }
    }
}
