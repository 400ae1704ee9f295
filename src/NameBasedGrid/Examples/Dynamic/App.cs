/*
 * Plain WPF application subclass with an empty constructor.
 */
using System.Windows;

namespace NameBasedGrid.Examples.Dynamic
{
    public class App : Application
    {
        public App()
        {
        }
    }
}
