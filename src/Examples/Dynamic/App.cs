using System.Windows;

namespace Examples.Dynamic
{
    public partial class App : Application
    {
        /// <summary>
        /// Application class whose startup window is set in App.xaml.
        /// </summary>
        public App()
        {
        }
    }
}
