// Stand-in for the analyzer platform: a named node of the SCPI tree.
namespace Keysight.Ccl.Api.UI
{
    /// <summary>A header path; a child is added as a command under it.</summary>
    public class ScpiNode
    {
        public ScpiNode(string name, ScpiCommand command, object query)
        {
            Name = name;
            Command = command;
        }

        public string Name { get; private set; }
        public ScpiCommand Command { get; private set; }
        public Scpi.ScpiTree Tree { get; set; }

        public void AddChild(ScpiNode child)
        {
            Tree.Add(Name + ":" + child.Name, child.Command.Execute);
        }
    }
}
