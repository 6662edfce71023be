/*
 * Checks that a plugin exported through PluginAttribute can be found by its metadata name.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using CachingSampleContracts;
using Xunit;

namespace Tests
{
    [Plugin("Sample")]
    public class SamplePlugin : IPlugin
    {
    }

    public class PluginTests
    {
        [Fact]
        public void PluginIsFoundByItsNameWithoutBeingCreated()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(SamplePlugin)));

            var plugin = container.GetExports<IPlugin, IPluginMetadata>().Single();

            Assert.Equal("Sample", plugin.Metadata.Name);
            // Reading Metadata must not create the SamplePlugin instance.
            Assert.False(plugin.IsValueCreated);
        }
    }
}
