/*
 * Metadata attributes for MEF exports: each property of an attribute becomes a metadata entry
 * under its own name, which a view interface such as ICommandMetadataView or a lookup by key then
 * reads.
 */
using System;
using System.ComponentModel.Composition;

namespace Contracts {
    /// <summary>
    /// Category is the menu, Name the item, with &amp; marking the access key.
    /// </summary>
    public interface ICommandMetadataView {
        string Language { get; }
        string ItemType { get; }
        string Category { get; }
        string Name { get; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMetadataAttribute : Attribute {
        public string Language { get; set; }
        public string ItemType { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public class DesignerMetadataAttribute : Attribute {
        /// <summary>
        /// Program and the tests pick a HostSurfaceFactory by the "Language", "ItemType" and
        /// "FileExtension" keys these give.
        /// </summary>
        public string Language { get; set; }
        public string ItemType { get; set; }
        public string FileExtension { get; set; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Field)]
    public class ToolboxItemMetadataAttribute : Attribute {
        public string Category { get; set; }
    }
}
