// Stand-in for the analyzer platform: an action a key or a SCPI command fires.
using System;

namespace Agilent.SA.Application
{
    public class ImmediateAction
    {
        /// <summary>The method the action runs; none until the mode connects one.</summary>
        public Delegate Handler { get; set; }

        public void Execute()
        {
            Handler?.DynamicInvoke();
        }
    }
}
