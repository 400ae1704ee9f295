/*
 * Code-behind for a window whose constructor loads the content declared in its XAML markup.
 */
namespace NameBasedGrid.Examples.Basic
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class Window1 : Window
    {
        public Window1()
        {
            this.InitializeComponent();
        }
    }
}
