namespace Agilent.SA.DigitalCATV
{
    /// <summary>
    /// The licence features of the DigitalCATV mode.
    /// </summary>
    public enum DigitalCATVType
    {
        SupportDigitalCATVPlugin,
        SupportJ83A,
        SupportJ83B
    }
}
