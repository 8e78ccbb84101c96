// Stand-in for the analyzer platform: a string a SCPI command parses into.
namespace Keysight.Ccl.Api.UI
{
    public class StringDataElement
    {
        public StringDataElement(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }
}
