/*
 * Main window code-behind that migrates and saves user settings, then builds the ViewModel and
 * makes it the DataContext.
 */
using System;
using System.Windows;

namespace ItemPT_Editor.View {
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window {
        ViewModel.ViewModel viewmodel;

        public MainWindow() {
            // The upgrade flag defaults to True, so Upgrade runs once; clearing and saving the
            // flag keeps later launches from repeating it.
            if (global::ItemPT_Editor.Properties.Settings.Default.upgrade == true) {
                global::ItemPT_Editor.Properties.Settings.Default.Upgrade();
                global::ItemPT_Editor.Properties.Settings.Default.upgrade = false;
                global::ItemPT_Editor.Properties.Settings.Default.Save();
            }

            InitializeComponent();
            DataContext = viewmodel = new ViewModel.ViewModel(this);
        }

        private void Exit(object sender, RoutedEventArgs e) {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Persists user-scoped settings when the window closes.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {
            global::ItemPT_Editor.Properties.Settings.Default.Save();
        }
    }
}
