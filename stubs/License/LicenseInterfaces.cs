// Stand-in for the analyzer platform's licence interfaces.
using System;

namespace Agilent.SA.LogicalLicenseInterfaces
{
    public interface ILogicalLicenseInfo
    {
        bool State { get; }
        object Property { get; }
    }

    public interface ILogicalLicenseHandler
    {
        ILogicalLicenseInfo GetLicenseInfo(string name);
        void Subscribe(string name, EventHandler handler);
    }

    public interface ILicenseState<T>
    {
        bool IsLicensed(T feature);
    }
}
