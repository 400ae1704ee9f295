using System.Windows;

namespace NameBasedGrid
{
    /// <summary>
    /// A column or row of a <see cref="NameBasedGrid"/>, addressed by its name.
    /// </summary>
    public class ColumnOrRow
    {
        public ColumnOrRow()
        {
            // The default size of a plain Grid's column or row.
            this.Size = new GridLength(1.0, GridUnitType.Star);
        }

        public string Name { get; set; }

        public GridLength Size { get; set; }
    }
}
