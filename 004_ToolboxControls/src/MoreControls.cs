/*
 * Publishes three Windows Forms types through MEF as exported Type values, each tagged with a
 * category through toolbox metadata, so an importer can group them without creating any control.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using Contracts;

namespace ToolboxControls
{
    public static class MoreControls
    {
        /// <summary>
        /// Category shared by the first two exports; the third export names its own category.
        /// </summary>
        const string Winforms = "Windows Forms";

        [ToolboxItemMetadata(Category = Winforms)]
        [Export]
        private static Type bindingSourceType = typeof(BindingSource);

        [ToolboxItemMetadata(Category = Winforms)]
        [Export]
        private static Type bindingNavigatorType = typeof(BindingNavigator);

        [Export]
        [ToolboxItemMetadata(Category = "My Custom Controls")]
        private static Type flowLayoutPanelType = typeof(FlowLayoutPanel);
    }
}
