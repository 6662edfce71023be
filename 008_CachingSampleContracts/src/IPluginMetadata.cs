/*
 * Declares a read-only Name, matching the Name that PluginAttribute publishes as export metadata.
 */
namespace CachingSampleContracts
{
    public interface IPluginMetadata
    {
        string Name { get; }
    }
}
