// Stand-in for the analyzer platform: registers a mode's parameters and actions as SCPI.
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI.Scpi;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>
    /// A command sets its parameter (-109 without a value, -221 while the parameter is disabled);
    /// a query answers its value.
    /// </summary>
    public class ScpiExtender
    {
        private readonly ScpiTree m_tree;

        public ScpiExtender(ScpiTree tree)
        {
            m_tree = tree;
        }

        public void SetScpiCommand(IParameter parameter, string header)
        {
            m_tree.Add(header, arguments => SetValue(parameter, arguments));
        }

        public void SetScpiQuery(IParameter parameter, string header)
        {
            m_tree.Add(header + "?", arguments => parameter.ValueString);
        }

        public void SetScpiAlias(IParameter parameter, string header, bool isSlaveSCPIControllable, bool isCustomerVisible)
        {
            SetScpiCommand(parameter, header);
            SetScpiQuery(parameter, header);
        }

        public void SetImmediateActionCommand(ImmediateAction action, string header)
        {
            m_tree.Add(header, arguments =>
            {
                action.Execute();
                return null;
            });
        }

        private static string SetValue(IParameter parameter, string arguments)
        {
            IMessageService messages = InstrumentServiceProvider.GetService<IMessageService>();
            if (arguments.Length == 0)
            {
                messages.PostErrorMsg(ScpiStatusNumber.MissingParameter, "Missing parameter");
            }
            else if (!parameter.Enabled)
            {
                messages.PostErrorMsg(ScpiStatusNumber.SettingsConflict, ("Settings conflict;" + parameter.DisabledErrorMessage).TrimEnd(';'));
            }
            else
            {
                parameter.ValueString = arguments;
            }
            return null;
        }
    }
}
