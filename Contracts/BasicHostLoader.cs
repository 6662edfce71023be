using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml.Linq;

namespace Loader {
    /// <summary>
    /// Loads a new root component of the given type and name; the design is given back as XML.
    /// </summary>
    public class BasicHostLoader : BasicDesignerLoader {
        private readonly Type rootType;
        private readonly string name;

        public BasicHostLoader(Type rootType, string name) {
            this.rootType = rootType;
            this.name = name;
        }

        protected override void PerformLoad(IDesignerSerializationManager serializationManager) {
            LoaderHost.CreateComponent(rootType, name);
        }

        protected override void PerformFlush(IDesignerSerializationManager serializationManager) {
        }

        /// <summary>
        /// An element for each component, holding the values of its properties that differ from their defaults.
        /// </summary>
        public string GetCode() {
            var design = new XElement("Design");
            foreach (IComponent component in LoaderHost.Container.Components) {
                var element = new XElement("Component", new XAttribute("Type", component.GetType().FullName),
                                           new XAttribute("Name", component.Site.Name));
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(component)) {
                    if (property.IsBrowsable && !property.IsReadOnly && property.ShouldSerializeValue(component)) {
                        element.Add(new XElement("Property", new XAttribute("Name", property.Name),
                                                 property.Converter.ConvertToInvariantString(property.GetValue(component))));
                    }
                }
                design.Add(element);
            }
            return design.ToString();
        }
    }
}
