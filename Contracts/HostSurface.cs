using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Contracts {
    /// <summary>
    /// A design surface that a HostSurfaceFactory creates; its commands act on it.
    /// </summary>
    public abstract class HostSurface : DesignSurface {
        public HostSurface(HostSurfaceFactory hostSurfaceFactory) {
            // Added before loading, so that the designer registers its standard commands into it.
            ServiceContainer.AddService(typeof(IMenuCommandService), new MenuCommandService(this));
        }

        public BasicDesignerLoader Loader { get; set; }

        public abstract string GetCode();
    }
}
