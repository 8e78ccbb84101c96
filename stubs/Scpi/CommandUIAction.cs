// Stand-in for the analyzer platform: the action a SCPI command runs with its string.
using System;

namespace Keysight.Ccl.Api.UI
{
    public class CommandUIAction
    {
        private readonly Action<string> m_action;
        private readonly StringDataElement m_element;

        public CommandUIAction(Action<string> action, object undo, StringDataElement element)
        {
            m_action = action;
            m_element = element;
        }

        public void Invoke()
        {
            m_action(m_element.Value);
        }
    }
}
