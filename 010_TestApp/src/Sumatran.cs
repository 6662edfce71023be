/*
 * Exports Sumatran as a Coffee part with Sumatra as its Origin metadata.
 */
using System.ComponentModel.Composition;

namespace TestApp
{
    [Export(typeof(Coffee))]
    [ExportMetadata("Origin", "Sumatra")]
    public class Sumatran : Coffee
    {
    }
}
