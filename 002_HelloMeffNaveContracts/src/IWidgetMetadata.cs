/*
 * MEF metadata view that matches the Location metadata published by ExportWidgetAttribute.
 */
namespace HelloMeffNave.Contracts
{
    public interface IWidgetMetadata
    {
        WidgetLocation Location { get; }
    }
}
