/*
 * WPF application class whose constructor adds no startup logic.
 */
using System.Windows;

namespace Examples.Dynamic
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
