/*
 * Exposes Cut, Copy and Paste as standalone MEF exports of type Action<HostSurface>, each tagged
 * with metadata that files it as a VB Form command under the Edit menu. When an action is invoked,
 * it asks the given surface for its IMenuCommandService and globally invokes the matching standard
 * command. A factory picks these up by filtering on that metadata, so the XML factory below, which
 * matches Language "XML", excludes them.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Design;
using Contracts;

namespace Designers.VB {
    public static class Commands {
        /// <summary>
        /// The ampersands mark the access-key letter in Windows Forms menu text, so "Co&amp;py"
        /// underlines p rather than C.
        /// </summary>
        [CommandMetadata(Language = "VB",
                         ItemType = "Form",
                         Category = "&Edit",
                         Name = "&Cut")]
        [Export(typeof(Action<HostSurface>))]
        public static void Cut(HostSurface hostSurface) {
            // If no menu command service is registered, Cut does nothing.
            var service = hostSurface.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            if (service != null) {
                service.GlobalInvoke(StandardCommands.Cut);
            }
        }

        [Export(typeof(Action<HostSurface>))]
        [CommandMetadata(Language = "VB",
                         ItemType = "Form",
                         Category = "&Edit",
                         Name = "Co&py")]
        public static void Copy(HostSurface hostSurface) {
            // As with Cut, a surface without a menu command service makes Copy a no-op.
            var service = hostSurface.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            if (service != null) {
                service.GlobalInvoke(StandardCommands.Copy);
            }
        }

        [Export(typeof(Action<HostSurface>))]
        [CommandMetadata(Language = "VB",
                         ItemType = "Form",
                         Category = "&Edit",
                         Name = "&Paste")]
        public static void Paste(HostSurface hostSurface) {
            // Paste follows the same lookup, silently doing nothing when the service is absent.
            var service = hostSurface.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            if (service != null) {
                service.GlobalInvoke(StandardCommands.Paste);
            }
        }
    }
}
