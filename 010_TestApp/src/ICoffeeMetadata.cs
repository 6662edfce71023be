/*
 * Metadata view: the Origin property is filled from the ExportMetadata("Origin", ...) attribute
 * value.
 */
namespace TestApp
{
    public interface ICoffeeMetadata
    {
        string Origin { get; }
    }
}
