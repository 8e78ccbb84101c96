// Stand-in for the analyzer platform: the SCPI error queue.
using System.Collections.Generic;

namespace Agilent.SA.InstInterfaces
{
    /// <summary>Errors queue here until :SYSTem:ERRor? reads them.</summary>
    public class MessageService : IMessageService
    {
        private readonly Queue<string> m_errors = new Queue<string>();

        public void PostErrorMsg(ScpiStatusNumber number, string message)
        {
            lock (m_errors)
            {
                m_errors.Enqueue((int)number + ",\"" + message + "\"");
            }
        }

        /// <summary>The oldest error, or 0,"No error".</summary>
        public string NextError()
        {
            lock (m_errors)
            {
                return m_errors.Count > 0 ? m_errors.Dequeue() : "0,\"No error\"";
            }
        }
    }
}
