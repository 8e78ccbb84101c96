// Stand-in for the analyzer platform: the Input/Output menu, with a hidden key for the mode's data source.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public class IOPanelInfo : SoftPanelInfo
    {
        public IOPanelInfo(IDataDictionary data) : base(data)
        {
            Title = "Input/Output";
            Add(new SoftKeyInfo(typeof(IBranchSoftKeyInfo)) { Name = "_dataSourceBtn", LabelText1 = "Data Source", Visible = false });
        }
    }
}
