/*
 * WPF application class for this example; its constructor adds no setup of its own.
 */
namespace NameBasedGrid.Examples.Basic
{
    using System.Windows;

    public class App : Application
    {
        public App()
        {
        }
    }
}
