/*
 * Window whose content is a NameBasedGrid; each button click inserts an Auto-sized column and row
 * named from a counter, plus a RemoveButton at their crossing.
 */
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
        private long nextNumber = 1;

        public Window1()
        {
            this.InitializeComponent();

            this.grid = (NameBasedGrid)this.Content;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Inserting at Count - 1 keeps the last existing definition last, and needs at least
            // one; with nextNumber 3 the names are c3 and r3.
            this.grid.ColumnDefinitions.Insert(this.grid.ColumnDefinitions.Count - 1, new ColumnOrRow { Size = GridLength.Auto, Name = "c" + this.nextNumber });
            this.grid.RowDefinitions.Insert(this.grid.RowDefinitions.Count - 1, new ColumnOrRow { Size = GridLength.Auto, Name = "r" + this.nextNumber });

            new RemoveButton(this.grid, this.nextNumber);
            // The counter only grows, so names stay unique after removals.
            this.nextNumber++;
        }
    }
}
