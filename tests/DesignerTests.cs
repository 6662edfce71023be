/*
 * Tests the designer plug-ins one assembly at a time, using the host helpers of
 * DesignerHost.Program: the XML form factory and its design, the toolbox exports, the VB Cut, C#
 * Run and SelectAll commands, and the name creation service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Contracts;
using Designers;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Xunit;
using static DesignerHost.Program;

namespace Tests
{
    public class DesignerTests
    {
        /// <summary>
        /// A container over just the plug-in's assembly, so exports from other assemblies cannot
        /// answer.
        /// </summary>
        static CompositionContainer Compose(Type plugin)
        {
            return new CompositionContainer(new AssemblyCatalog(plugin.Assembly));
        }

        static Action<HostSurface> Command(Type plugin, string language, string category, string name)
        {
            // Single throws unless exactly one export has this language, the Form item type, and
            // this menu and item name, both written with their &.
            return Compose(plugin).GetExports<Action<HostSurface>, ICommandMetadataView>()
                .Single(c => c.Metadata.Language == language && c.Metadata.ItemType == "Form"
                             && c.Metadata.Category == category && c.Metadata.Name == name).Value;
        }

        [Fact]
        public void XmlFormFactoryCreatesANamedFormWhoseDesignIsXml()
        {
            HostSurfaceFactory factory = Compose(typeof(MoreDesigners.XMLFormFactory))
                .GetExports<HostSurfaceFactory, IDictionary<string, object>>()
                .Single(f => (string)f.Metadata["Language"] == "XML" && (string)f.Metadata["ItemType"] == "Form"
                             && (string)f.Metadata["FileExtension"] == "xml").Value;

            HostSurface surface = factory.CreateNewCore("Form1");
            Button button = AddButton(surface);
            button.Text = "Hello";

            // The root keeps the name given to CreateNewCore, and the button gets "button1" as the
            // first free name for its type.
            Assert.Equal("Form1", ((Form)Host(surface).RootComponent).Site.Name);
            Assert.Equal("button1", button.Site.Name);
            XElement design = XElement.Parse(surface.GetCode());
            Assert.Contains(design.Elements(), c => (string)c.Attribute("Name") == "Form1");
            Assert.Equal("Hello", design.Elements().Single(c => (string)c.Attribute("Name") == "button1")
                .Elements().Single(p => (string)p.Attribute("Name") == "Text").Value);
            // Three commands are imported, yet GetCommands is expected to hand none out for this
            // factory.
            Assert.Equal(3, factory.Commands.Count());
            Assert.Empty(factory.GetCommands());
        }

        [Fact]
        public void ToolboxTypesAreListedByCategory()
        {
            ILookup<string, Type> toolbox = Compose(typeof(ToolboxControls.MoreControls))
                .GetExports<Type, IDictionary<string, object>>().ToLookup(t => (string)t.Metadata["Category"], t => t.Value);

            // Order matters here: the types of a category come in the order the container exports
            // them.
            Assert.Equal(new[] { typeof(BindingSource), typeof(BindingNavigator) }, toolbox["Windows Forms"]);
            Assert.Equal(new[] { typeof(FlowLayoutPanel) }, toolbox["My Custom Controls"]);
        }

        [Fact]
        public void VbCutRemovesTheSelectedComponent()
        {
            var surface = new DesignerHost.CodeForm(new VBCodeProvider());
            Button button = AddButton(surface);
            Selection(surface).SetSelectedComponents(new[] { button });

            // The VB Cut command lives in the MoreDesigners assembly, not in MoreCommands.
            Command(typeof(MoreDesigners.XMLFormFactory), "VB", "&Edit", "&Cut")(surface);

            Assert.DoesNotContain(button, Host(surface).Container.Components.Cast<IComponent>());
        }

        [Fact]
        public void NameCreationServiceTakesTheFirstFreeNumberAndRefusesANonIdentifier()
        {
            var container = new Container();
            container.Add(new Button(), "button1");
            var service = new NameCreationService();

            // "button1" is taken, so the first free number is 2.
            Assert.Equal("button2", service.CreateName(container, typeof(Button)));
            // It starts with a digit and holds a space, so it is not an identifier.
            Assert.Throws<ArgumentException>(() => service.ValidateName("2 buttons"));
        }

        [Fact]
        public void RunShowsTheCompiledFormWithItsDesignedControls()
        {
            var surface = new DesignerHost.CodeForm(new CSharpCodeProvider());
            AddButton(surface).Text = "Run me";

            Command(typeof(MoreCommands.Commands), "C#", "&Debug", "&Run")(surface);

            // The compiled form is told apart from other open forms by the namespace that Parse
            // gives it.
            Form shown = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Namespace == "DesignedForms");
            Assert.Equal("Run me", shown.Controls.OfType<Button>().Single().Text);
            // Closed so the shown form does not outlast the test.
            shown.Close();
        }

        [Fact]
        public void SelectAllSelectsEveryComponent()
        {
            var surface = new DesignerHost.CodeForm(new CSharpCodeProvider());
            AddButton(surface);
            AddButton(surface);

            Command(typeof(MoreCommands.Commands), "C#", "&Edit", "&SelectAll")(surface);

            // The root form counts as a component too: two buttons and the form make 3.
            Assert.Equal(3, Selection(surface).SelectionCount);
        }
    }
}
