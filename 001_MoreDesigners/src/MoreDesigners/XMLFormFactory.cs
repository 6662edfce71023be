/*
 * MEF-exported factory registered for XML Form items with the .xml extension. It builds XMLForm
 * surfaces and narrows the inherited command list to commands whose metadata names XML Forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Windows.Forms;
using Contracts;

namespace MoreDesigners {
    [Export(typeof(HostSurfaceFactory))]
    [DesignerMetadata(Language = "XML", ItemType = "Form", FileExtension = "xml")]
    public class XMLFormFactory : HostSurfaceFactory {
        public override HostSurface CreateNewCore(string name) {
            return new XMLForm(this, name);
        }

        public override IEnumerable<Lazy<Action<HostSurface>, ICommandMetadataView>> GetCommands() {
            // The query is deferred and reruns each time it is enumerated. Filtering reads only
            // Metadata, so no command's Value is created here. Matching is exact and
            // case-sensitive, so entries marked "VB" never pass.
            return from c in Commands
                   where c.Metadata.Language == "XML"
                   && c.Metadata.ItemType == "Form"
                   select c;
        }
    }
}
