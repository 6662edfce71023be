namespace CachingSampleContracts
{
    /// <summary>
    /// The contract that PluginAttribute exports a plugin under.
    /// </summary>
    public interface IPlugin
    {
    }
}
