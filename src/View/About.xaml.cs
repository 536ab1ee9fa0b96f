/*
 * Fills the About window from the running assembly's metadata: its name, a major.minor version
 * string and its description attribute. It also handles the close button and the hyperlink.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace ItemPT_Editor.View {
    /// <summary>
    /// About.xaml の相互作用ロジック
    /// </summary>
    public partial class About : Window {
        public About() {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            name.Content = asm.GetName().Name;
            ver.Content = string.Format("v{0}.{1}", asm.GetName().Version.Major, asm.GetName().Version.Minor);
            // Takes the first AssemblyDescriptionAttribute by index, so the assembly is expected
            // to carry one.
            desc.Text = ((AssemblyDescriptionAttribute)asm.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e) {
            Process.Start("http://www.project-site.example/");
        }
    }
}
