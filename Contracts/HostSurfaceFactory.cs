using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Contracts {
    /// <summary>
    /// Exported with DesignerMetadata, so that the host picks the factory for a language and item type.
    /// </summary>
    public abstract class HostSurfaceFactory {
        [ImportMany]
        public IEnumerable<Lazy<Action<HostSurface>, ICommandMetadataView>> Commands { get; set; }

        public abstract HostSurface CreateNewCore(string name);

        public virtual IEnumerable<Lazy<Action<HostSurface>, ICommandMetadataView>> GetCommands() {
            return Commands;
        }
    }
}
