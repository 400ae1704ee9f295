using System.Windows;
using System.Windows.Controls;

namespace NameBasedGrid.Examples.Dynamic
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        private readonly NameBasedGrid grid;
        /// <summary>
        /// Starts at 1 and only grows, so each click yields distinct "c" and "r" names even after
        /// removals.
        /// </summary>
        private long nextNumber = 1;

        public Window1()
        {
            InitializeComponent();

            // The window content is the grid declared in Window1.xaml; this cast relies on that.
            this.grid = (NameBasedGrid)this.Content;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            {
                ColumnOrRowList definitions = this.grid.ColumnDefinitions;
                // Inserting before the last entry keeps the "add" column and row at the far end.
                int index = this.grid.ColumnDefinitions.Count - 1;
                ColumnOrRow item = new ColumnOrRow { Size = new GridLength(1.0, GridUnitType.Auto), Name = "c" + this.nextNumber };
                definitions.Insert(index, item);
            }
            {
                ColumnOrRowList definitions = this.grid.RowDefinitions;
                int index = this.grid.RowDefinitions.Count - 1;
                ColumnOrRow item = new ColumnOrRow { Size = new GridLength(1.0, GridUnitType.Auto), Name = "r" + this.nextNumber };
                definitions.Insert(index, item);
            }

            // The constructor adds the button to the grid itself, so the result needs no variable.
            new RemoveButton(this.grid, this.nextNumber);
            this.nextNumber++;
        }
    }
}
