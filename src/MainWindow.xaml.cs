/*
 * Creates a new ViewModel and binds it as the window's data context.
 */
using System.Windows;

namespace TextureReportViewer
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new ViewModel();
        }
    }
}
