// Stand-in for the analyzer platform: the video modes' export (Save) menu; its keys do nothing here.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public class DigitalVideoCommonExportPanel : SoftPanelInfo
    {
        public DigitalVideoCommonExportPanel(IDataDictionary data, IApplication application) : base(data)
        {
            Title = "Export Data";
            Add(CaptureBufferBtn = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = "Capture Buffer" });
            Add(ChanPlanBtn = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = "Channel Plan", Position = 1 });
        }

        public ISoftKeyInfo CaptureBufferBtn { get; private set; }
        public ISoftKeyInfo ChanPlanBtn { get; private set; }
        public int MeasResultHelpMapID { get; set; }
    }
}
