using System.Collections.ObjectModel;

namespace NameBasedGrid
{
    /// <summary>
    /// The ordered columns or rows of a <see cref="NameBasedGrid"/>; the grid is told of every change.
    /// </summary>
    public class ColumnOrRowList : ObservableCollection<ColumnOrRow>
    {
    }
}
