/*
 * Exports Brazilian as a Coffee part with Brazil as its Origin metadata.
 */
using System.ComponentModel.Composition;

namespace TestApp
{
    [Export(typeof(Coffee))]
    [ExportMetadata("Origin", "Brazil")]
    public class Brazilian : Coffee
    {
    }
}
