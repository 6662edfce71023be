/*
 * Marks a class as a MEF export under the IPlugin contract; as a metadata attribute, its Name
 * becomes export metadata.
 */
using System;
using System.ComponentModel.Composition;

namespace CachingSampleContracts
{
    [System.AttributeUsage(System.AttributeTargets.Class,
            AllowMultiple = false),
        MetadataAttribute]
    public class PluginAttribute : ExportAttribute
    {
        public PluginAttribute(string name)
            : base(typeof(IPlugin))
        {
            Name = name;
        }
        private string name;
        public string Name
        {
            get { return name; }
            // Only this assembly can change Name after construction.
            internal set { this.name = value; }
        }
    }
}
