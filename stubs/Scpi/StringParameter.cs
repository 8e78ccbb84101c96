// Stand-in for the analyzer platform: a quoted string SCPI parameter.
namespace Keysight.Ccl.Api.UI
{
    /// <summary>Writes the unquoted text into its data element.</summary>
    public class StringParameter : ScpiParameter
    {
        private readonly StringDataElement m_element;

        public StringParameter(StringDataElement element)
        {
            m_element = element;
        }

        public override void Parse(string text)
        {
            m_element.Value = text.Trim('"', '\'');
        }
    }
}
