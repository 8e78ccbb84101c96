// Stand-in for the analyzer platform: a preset dependency; a no-op here.
namespace Agilent.SA.Application
{
    public class VideoPresetEventDepInfo
    {
        public VideoPresetEventDepInfo(ApplicationBase application)
        {
        }
    }
}
