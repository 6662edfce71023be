/*
 * Contract for adding and removing XAP packages, each identified by a URI string.
 */
using System.Windows.Controls;
using System.ComponentModel.Composition;

namespace HelloMeffNave.Contracts
{
    public interface IDeploymentCatalogService
    {
        void AddXap(string uri);
        void RemoveXap(string uri);
    }

}
