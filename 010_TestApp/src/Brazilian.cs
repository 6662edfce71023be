using System.ComponentModel.Composition;

namespace TestApp
{
    /// <summary>
    /// Exported as Coffee with Origin metadata, read through ICoffeeMetadata by Cafe.
    /// </summary>
    [Export(typeof(Coffee))]
    [global::System.ComponentModel.Composition.ExportMetadata("Origin", "Brazil")]
    public class Brazilian : Coffee
    {
    }
}
