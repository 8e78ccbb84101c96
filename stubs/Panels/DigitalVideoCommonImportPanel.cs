// Stand-in for the analyzer platform: the video modes' import (Recall) menu; its keys do nothing here.
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public class DigitalVideoCommonImportPanel : SoftPanelInfo
    {
        public DigitalVideoCommonImportPanel(IDataDictionary data, IApplication application) : base(data)
        {
            Title = "Import Data";
            Add(CaptureBufferBtn = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = "Capture Buffer" });
            Add(ChanPlanBtn = new SoftKeyInfo(typeof(IImmediateActionSoftKeyInfo)) { LabelText1 = "Channel Plan", Position = 1 });
        }

        public ISoftKeyInfo CaptureBufferBtn { get; private set; }
        public ISoftKeyInfo ChanPlanBtn { get; private set; }
    }
}
