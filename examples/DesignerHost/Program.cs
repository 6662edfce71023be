/*
 * Runs the designer plug-ins end to end and prints each result to the console. It composes a
 * catalog of three plug-in assemblies, takes the XML form factory, creates each exported toolbox
 * type on that form and prints its XML. It then runs every C# form command on a C# CodeForm
 * holding a button and prints the selection count, and cuts a selected button from a VB CodeForm
 * with the VB Cut command and prints the names left.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Contracts;
using Loader;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace DesignerHost {
    /// <summary>
    /// A form designed in the language of a CodeDom provider.
    /// </summary>
    public class CodeForm : HostSurface {
        /// <summary>
        /// The base constructor only adds the menu command service, so no factory is needed here.
        /// </summary>
        public CodeForm(CodeDomProvider provider) : base(null) {
            // Loader is set before BeginLoad so that GetCode can cast it back.
            Loader = new CodeDomHostLoader(provider);
            BeginLoad(Loader);
        }

        public override string GetCode() {
            return ((CodeDomHostLoader)Loader).GetCode();
        }
    }

    /// <summary>
    /// Plays the designer host's part: composes the plug-ins, designs forms and invokes their commands.
    /// </summary>
    public static class Program {
        static void Main() {
            var container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(MoreDesigners.XMLFormFactory).Assembly),
                new AssemblyCatalog(typeof(MoreCommands.Commands).Assembly),
                new AssemblyCatalog(typeof(ToolboxControls.MoreControls).Assembly)));

            // First throws when no factory has this language and item type.
            HostSurface xmlForm = container.GetExports<HostSurfaceFactory, IDictionary<string, object>>()
                .First(f => (string)f.Metadata["Language"] == "XML" && (string)f.Metadata["ItemType"] == "Form")
                .Value.CreateNewCore("Form1");
            foreach (Type type in container.GetExportedValues<Type>()) {
                Host(xmlForm).CreateComponent(type);
            }
            Console.WriteLine(xmlForm.GetCode());

            var commands = container.GetExports<Action<HostSurface>, ICommandMetadataView>();
            var csharpForm = new CodeForm(new CSharpCodeProvider());
            AddButton(csharpForm);
            // Every command matching these two keys runs, in the order the container gives them.
            foreach (var command in commands.Where(c => c.Metadata.Language == "C#" && c.Metadata.ItemType == "Form")) {
                Invoke(command, csharpForm);
            }
            Console.WriteLine("Selected: {0}", Selection(csharpForm).SelectionCount);

            var vbForm = new CodeForm(new VBCodeProvider());
            Selection(vbForm).SetSelectedComponents(new[] { AddButton(vbForm) });
            Invoke(commands.First(c => c.Metadata.Language == "VB" && c.Metadata.Name == "&Cut"), vbForm);
            Console.WriteLine("Left: {0}", string.Join(", ", Host(vbForm).Container.Components.Cast<IComponent>().Select(c => c.Site.Name)));
            // Waits for Enter so the output stays visible.
            Console.ReadLine();
        }

        static void Invoke(Lazy<Action<HostSurface>, ICommandMetadataView> command, HostSurface surface) {
            Console.WriteLine("{0} > {1}", command.Metadata.Category, command.Metadata.Name);
            command.Value(surface);
        }

        public static IDesignerHost Host(HostSurface surface) {
            return (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        }

        public static ISelectionService Selection(HostSurface surface) {
            return (ISelectionService)surface.GetService(typeof(ISelectionService));
        }

        public static Button AddButton(HostSurface surface) {
            // CreateComponent only sites the button; adding it to the root form's Controls places
            // it on the form.
            var button = (Button)Host(surface).CreateComponent(typeof(Button));
            ((Form)Host(surface).RootComponent).Controls.Add(button);
            return button;
        }
    }
}
