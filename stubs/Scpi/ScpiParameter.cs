// Stand-in for the analyzer platform: one parameter of a SCPI command.
namespace Keysight.Ccl.Api.UI
{
    public abstract class ScpiParameter
    {
        public bool IsOptional { get; set; }

        public abstract void Parse(string text);
    }
}
