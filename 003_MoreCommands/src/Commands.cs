/*
 * Exposes two design-surface commands through MEF as Action<HostSurface> exports, each with
 * metadata giving its menu name, category, item type and language.
 */
using System;
using System.ComponentModel;
using Contracts;
using System.ComponentModel.Design;
using System.ComponentModel.Composition;

namespace MoreCommands
{
    public static class Commands
    {
        /// <summary>
        /// Run expects the surface's loader to be a Loader.CodeDomHostLoader and hands off to its
        /// Run method.
        /// </summary>
        [Export(typeof(Action<HostSurface>))]
        [CommandMetadata(ItemType = "Form", Name = "&Run", Language = "C#", Category = "&Debug")]
        public static void Run(HostSurface hostSurface)
        {
            (hostSurface.Loader as Loader.CodeDomHostLoader).Run();
        }

        [CommandMetadata(ItemType = "Form", Name = "&SelectAll", Language = "C#", Category="&Edit")]
        [Export(typeof(Action<HostSurface>))]
        public static void SelectAll(HostSurface hostSurface)
        {
            // Select-all goes through the surface's IMenuCommandService, so whichever handler that
            // service has for StandardCommands.SelectAll does the work.
            var service = hostSurface.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            service.GlobalInvoke(StandardCommands.SelectAll);
        }
    }
}
