/*
 * Marks a class as a MEF export under the UserControl contract, and publishes its Location
 * property as export metadata named Location.
 */
using System;
using System.ComponentModel.Composition;

namespace HelloMeffNave.Contracts
{
    public enum WidgetLocation
    {
        Top,
        Bottom
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [MetadataAttribute]
    public class ExportWidgetAttribute : ExportAttribute
    {
        /// <summary>
        /// Every widget is exported under the UserControl type, whatever its own class.
        /// </summary>
        public ExportWidgetAttribute() : base(typeof(System.Windows.Controls.UserControl)) { }

        WidgetLocation m_location;
        public WidgetLocation Location { get { return m_location; } set { m_location = value; } }

    }
}
