namespace Ixtelin.Synapse3.Contract.Common
{
    /// <summary>
    /// A device profile as DeviceProfileModel wraps it; only its name is read.
    /// </summary>
    public class Profile
    {
        public string Name { get; set; }
    }
}
