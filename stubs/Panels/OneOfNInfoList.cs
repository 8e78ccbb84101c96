// Stand-in for the analyzer platform: keys of which one is chosen, bound to a parameter.
using System.Collections.Generic;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    /// <summary>Pressing one of its keys sets BindParameter to that key's ButtonData.</summary>
    public class OneOfNInfoList : List<IOneOfNSelectionInfo>
    {
        public OneOfNInfoList(IOneOfNSelectionInfo[] keys) : base(keys)
        {
        }

        public IParameter BindParameter { get; set; }
    }
}
