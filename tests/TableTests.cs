using System.Runtime.CompilerServices;
using ItemPT_Editor.ViewModel;
using Xunit;

namespace ItemPT_Editor.Tests {
    public class TableTests {
        static ViewModel.ViewModel NewParent() {
            return (ViewModel.ViewModel)RuntimeHelpers.GetUninitializedObject(typeof(ViewModel.ViewModel));
        }

        static ItemPTVM Load(byte[] table, int episode = 0, ViewModel.ViewModel parent = null) {
            var pt = new ItemPTVM(parent ?? NewParent(), episode, 0, 0);
            pt.SetData(table);
            return pt;
        }

        [Fact]
        public void OpenAndSaveKeepEveryByteOfATable() {
            byte[] table = new byte[4096];
            for (int i = 0; i < table.Length; i++) table[i] = (byte)(i * 7 + 3);

            Assert.Equal(table, Load(table).GetData());
        }
    }
}
