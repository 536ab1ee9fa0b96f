/*
 * Main window view model: it owns 200 item tables, one per episode, difficulty and section ID, and
 * points ItemPT at the one picked by the three selector properties. Open loads a .gsl file through
 * EditorHelpers, keeps the whole file as backup and hands each table its slice. SaveAs rebuilds
 * the file from backup with every table's current bytes laid over it. Saving stays disabled until
 * a load succeeds, because each table's GetData needs the copy made by its SetData.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using ItemPT_Editor.Data;
using ItemPT_Editor.Utils;

namespace ItemPT_Editor.ViewModel {
    public class ViewModel : mvvm.ViewModelBase {
        /// <summary>
        /// Owner window for the open, save and About dialogs.
        /// </summary>
        Window _w;

        string _windowTitle;
        public string WindowTitle {
            get { return _windowTitle; }
            set {
                _windowTitle = value;
                OnPropertyChanged("WindowTitle");
            }
        }

        byte[] backup;

        ObservableCollection<ItemPTVM> _itemPTList;

        public ObservableCollection<ItemPTVM> ItemPTList {
            get { return _itemPTList; }
            set {
                _itemPTList = value;
                OnPropertyChanged("ItemPTList");
            }
        }

        ItemPTVM _itemPT;
        public ItemPTVM ItemPT {
            get { return _itemPT; }
            set {
                _itemPT = value;
                OnPropertyChanged("ItemPT");
            }
        }

        #region "Episode Data"
        int episode;
        int difficulty;
        int sectionID;

        /// <summary>
        /// Each selector setter re-runs SelectItemPT, so ItemPT moves to the table for the new
        /// combination.
        /// </summary>
        public int Episode {
            get { return episode; }
            set {
                episode = value;
                OnPropertyChanged("Episode");
                SelectItemPT();
            }
        }
        public int Difficulty {
            get { return difficulty; }
            set {
                difficulty = value;
                OnPropertyChanged("Difficulty");
                SelectItemPT();
            }
        }
        public int SectionID {
            get { return sectionID; }
            set {
                sectionID = value;
                OnPropertyChanged("SectionID");
                SelectItemPT();
            }
        }
        #endregion

        int currentTech;
        int attributeTab;

        public int CurrentTech {
            get { return currentTech; }
            set {
                currentTech = value;
                OnPropertyChanged("CurrentTech");
            }
        }

        public int AttributeTab {
            get { return attributeTab; }
            set {
                attributeTab = value;
                OnPropertyChanged("AttributeTab");
            }
        }

        #region "Command"
        public mvvm.Command COpen { get; set; }

        public mvvm.Command CSaveAs { get; set; }

        public mvvm.Command CAbout { get; set; }
        #endregion

        public ViewModel(Window w) {
            _w = w;

            WindowTitle = "ItemPT Editor";
            COpen = new mvvm.Command(Open);
            // Starts disabled; Open enables it only after SetData has filled every table.
            CSaveAs = new mvvm.Command(SaveAs, false);
            CAbout = new mvvm.Command(About);

            backup = new byte[GameData.Size_File];
            ItemPTList = new ObservableCollection<ItemPTVM>();
            // The loop order fixes the index rule in SelectItemPT: episode 2, difficulty 1,
            // section 3 lands at 2*40 + 1*10 + 3 = 83.
            for (int i = 0; i < 5; i++) {
                for (int j = 0; j < 4; j++) {
                    for (int k = 0; k < 10; k++) {
                        ItemPTList.Add(new ItemPTVM(this, i, j, k));
                    }
                }
            }

            // With all three selectors still 0, this picks index 0.
            SelectItemPT();
        }

        void Open(object o) {
            var ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "Sega Container Thing (*.gsl)|*.gsl";
            bool? res = ofd.ShowDialog(_w);
            if (res == true) {
                byte[] data = EditorHelpers.LoadFile(ofd.FileName);
                // A null from LoadFile leaves the tables, title and save state unchanged.
                if (data != null) {
                    SetData(data);
                    WindowTitle = "ItemPT Editor[" + ofd.FileName + "]";
                    CSaveAs.SetCanExecute(true);
                }
            }
        }

        void SaveAs(object o) {
            var sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.Filter = "Sega Container Thing (*.gsl)|*.gsl";
            sfd.OverwritePrompt = true;
            bool? res = sfd.ShowDialog(_w);
            if (res == true) {
                EditorHelpers.SaveFile(sfd.FileName, GetData());
            }
        }

        void About(object o) {
            new View.About() {
                Owner = _w
            }.ShowDialog();
        }

        public void SelectItemPT() {
            // Out-of-range combinations, such as episode 5 giving 200, are ignored and ItemPT
            // keeps its previous table.
            int i = Episode * 40 + Difficulty * 10 + SectionID;
            if (i >= 0 && i < 200) {
                ItemPT = ItemPTList[i];
                // The newly selected table's TechVM is also asked to refresh its selection through
                // SelectedTech.
                ItemPT.TechVM.SelectedTech();
            }
        }

        void SetData(byte[] data) {
            // temp is reused for every table; ItemPTVM.SetData keeps its own copy.
            byte[] temp = new byte[GameData.Size_ItemPT];
            // A file of exactly 0xa3000 bytes holds only 160 tables, for episodes 0 to 3; the 40
            // episode-4 tables each get an all-zero table.
            if (data.Length == 0xa3000) {
                // Only the first 0xa3000 bytes of backup are replaced; the rest keeps what an
                // earlier load left, or zeros, and saving always writes Size_File bytes.
                Array.Copy(data, 0, backup, 0, 0xa3000);
                for (int i = 0; i < 160; i++) {
                    Array.Copy(data, GameData.Size_Header + i * GameData.Size_ItemPT, temp, 0, GameData.Size_ItemPT);
                    ItemPTList[i].SetData(temp);
                }
                temp = new byte[GameData.Size_ItemPT];
                for(int i = 160; i < 200; i++) {
                    ItemPTList[i].SetData(temp);
                }
            } else {
                // Any other length is treated as the full 0xcb000 layout; EditorHelpers.LoadFile
                // has already refused a shorter one, which would throw here.
                Array.Copy(data, 0, backup, 0, GameData.Size_File);
                for (int i = 0; i < 200; i++) {
                    Array.Copy(data, GameData.Size_Header + i * GameData.Size_ItemPT, temp, 0, GameData.Size_ItemPT);
                    ItemPTList[i].SetData(temp);
                }
            }
        }

        byte[] GetData() {
            byte[] data = new byte[GameData.Size_File];

            // Starting from backup keeps the header and any bytes outside the tables as loaded.
            Array.Copy(backup, 0, data, 0, GameData.Size_File);

            for (int i = 0; i < 200; i++) {
                Array.Copy(ItemPTList[i].GetData(), 0, data, GameData.Size_Header + i * GameData.Size_ItemPT, GameData.Size_ItemPT);
            }

            return data;
        }
    }
}
