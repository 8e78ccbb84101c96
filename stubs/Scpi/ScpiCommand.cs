// Stand-in for the analyzer platform: a SCPI command with typed parameters.
using Agilent.SA.InstInterfaces;

namespace Keysight.Ccl.Api.UI
{
    /// <summary>Parses its parameters from the arguments, then runs its action.</summary>
    public class ScpiCommand
    {
        private readonly ScpiParameter[] m_parameters;
        private readonly CommandUIAction m_action;

        public ScpiCommand(ScpiParameter[] parameters, CommandUIAction action)
        {
            m_parameters = parameters;
            m_action = action;
        }

        public string Execute(string arguments)
        {
            string[] values = arguments.Split(',');
            for (int i = 0; i < m_parameters.Length; i++)
            {
                string value = i < values.Length ? values[i].Trim() : string.Empty;
                if (value.Length == 0 && !m_parameters[i].IsOptional)
                {
                    InstrumentServiceProvider.GetService<IMessageService>().PostErrorMsg(ScpiStatusNumber.MissingParameter, "Missing parameter");
                    return null;
                }
                m_parameters[i].Parse(value);
            }
            m_action.Invoke();
            return null;
        }
    }
}
