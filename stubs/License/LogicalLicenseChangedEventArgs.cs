// Stand-in for the analyzer platform's licences: what a licence change would carry (never raised).
using System;

namespace Agilent.SA.LogicalLicenseInterfaces
{
    public class LogicalLicenseChangedEventArgs : EventArgs
    {
        public ILogicalLicenseInfo Info { get; set; }
    }
}
