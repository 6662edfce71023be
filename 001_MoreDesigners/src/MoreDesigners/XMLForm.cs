/*
 * Hosts a Windows Forms Form on a design surface whose contents are loaded by a BasicHostLoader.
 * The constructor registers a name-creation service, starts the load, paints the view white and
 * keeps the loader, which GetCode later asks for generated code.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Loader;

namespace MoreDesigners {
    public class XMLForm : Contracts.HostSurface {
        private BasicHostLoader loader = null;

        public XMLForm(Contracts.HostSurfaceFactory hostSurfaceFactory, string name)
            : base(hostSurfaceFactory) {
            // Added before BeginLoad so the service is already in the container while loading
            // runs.
            ServiceContainer.AddService(typeof(INameCreationService), new Designers.NameCreationService());
            loader = new BasicHostLoader(typeof(System.Windows.Forms.Form), name);
            BeginLoad(loader);
            ((Control)View).BackColor = System.Drawing.Color.White;
            this.Loader = loader;
        }

        public override string GetCode() {
            // Depends on the loader assigned in the constructor.
            return loader.GetCode();
        }
    }
}
