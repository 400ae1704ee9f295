/*
 * Lays out children in named columns and rows by turning each name into an index on an inner Grid,
 * which does the measuring and arranging. Any edit to either definition list rebuilds the inner
 * grid's definitions and places every child again, since positions may shift. A child is also
 * placed when it joins the inner grid and whenever its Column or Row name changes. Placement
 * always goes through Place, which looks names up in the current lists.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NameBasedGrid
{
    /// <summary>
    /// A grid whose columns and rows are addressed by name. It holds a <see cref="Grid"/> that does
    /// the layout, and keeps that grid's definitions and each child's index in step with the names.
    /// </summary>
    [ContentProperty("Children")]
    public class NameBasedGrid : Decorator
    {
        /// <summary>
        /// Attached name of the column a child sits in; a change places that child again if it
        /// already belongs to a NameBasedGrid.
        /// </summary>
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached(
            "Column", typeof(string), typeof(NameBasedGrid), new PropertyMetadata(OnNameChanged));

        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached(
            "Row", typeof(string), typeof(NameBasedGrid), new PropertyMetadata(OnNameChanged));

        private readonly ColumnOrRowList columnDefinitions = new ColumnOrRowList();
        private readonly ColumnOrRowList rowDefinitions = new ColumnOrRowList();
        private readonly Grid grid;

        public NameBasedGrid()
        {
            // The inner grid gets this instance so it can place children as they arrive; making it
            // the Decorator's Child hands layout over to it.
            this.grid = new PlacingGrid(this);
            this.Child = this.grid;
            this.columnDefinitions.CollectionChanged += this.OnDefinitionsChanged;
            this.rowDefinitions.CollectionChanged += this.OnDefinitionsChanged;
        }

        public UIElementCollection Children
        {
            get { return this.grid.Children; }
        }

        public ColumnOrRowList ColumnDefinitions
        {
            get { return this.columnDefinitions; }
        }

        public ColumnOrRowList RowDefinitions
        {
            get { return this.rowDefinitions; }
        }

        public static string GetColumn(UIElement element)
        {
            return (string)element.GetValue(ColumnProperty);
        }

        public static void SetColumn(UIElement element, string value)
        {
            element.SetValue(ColumnProperty, value);
        }

        public static string GetRow(UIElement element)
        {
            return (string)element.GetValue(RowProperty);
        }

        public static void SetRow(UIElement element, string value)
        {
            element.SetValue(RowProperty, value);
        }

        private static void OnNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A child's logical parent is the inner grid, whose own is the NameBasedGrid.
            DependencyObject parent = LogicalTreeHelper.GetParent(d);
            // An element not yet added finds no owner here; PlacingGrid places it once it is
            // added.
            NameBasedGrid owner = parent == null ? null : LogicalTreeHelper.GetParent(parent) as NameBasedGrid;
            if (owner != null)
            {
                owner.Place((UIElement)d);
            }
        }

        /// <summary>
        /// Example: with columns Left and Right, the name Right gives 1, while an unknown Middle
        /// gives -1 from IndexOf, raised to 0. With duplicate names the first match wins.
        /// </summary>
        private static int IndexOf(ColumnOrRowList definitions, string name)
        {
            // No definition carries the name: the first, as in a Grid with no column or row set.
            return Math.Max(0, definitions.IndexOf(definitions.FirstOrDefault(cr => cr.Name == name)));
        }

        private void OnDefinitionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every kind of change, from a single add to a reset, rebuilds both definition sets
            // from scratch in list order.
            this.grid.ColumnDefinitions.Clear();
            foreach (ColumnOrRow column in this.columnDefinitions)
            {
                this.grid.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Size });
            }

            this.grid.RowDefinitions.Clear();
            foreach (ColumnOrRow row in this.rowDefinitions)
            {
                this.grid.RowDefinitions.Add(new RowDefinition { Height = row.Size });
            }

            // Inserting or removing a definition shifts indices: inserting a column before Left
            // and Right moves Right from 1 to 2, so each child is looked up again.
            foreach (UIElement child in this.grid.Children)
            {
                this.Place(child);
            }
        }

        private void Place(UIElement child)
        {
            // The inner grid reads these Grid attached properties during layout.
            Grid.SetColumn(child, IndexOf(this.columnDefinitions, GetColumn(child)));
            Grid.SetRow(child, IndexOf(this.rowDefinitions, GetRow(child)));
        }

        /// <summary>
        /// The inner grid, which has its owner place each child as it is added.
        /// </summary>
        private class PlacingGrid : Grid
        {
            private readonly NameBasedGrid owner;

            public PlacingGrid(NameBasedGrid owner)
            {
                this.owner = owner;
            }

            protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
            {
                base.OnVisualChildrenChanged(visualAdded, visualRemoved);
                // Removals need no work, since a removed child's indices no longer matter.
                if (visualAdded != null)
                {
                    this.owner.Place((UIElement)visualAdded);
                }
            }
        }
    }
}
