using System.Windows;

namespace ItemPT_Editor {
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application {
    }
}
