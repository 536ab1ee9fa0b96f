/*
 * Keeps 19 TechArea rows, ten area names for the episode and the currently chosen row, and
 * converts all rows to and from a 570-byte block. The selected index lives on the ViewModel passed
 * in. CurrentTechIndex reads and writes it there, then calls SelectedTech, which copies the
 * matching row into CurrentTech. Set and Get use the same layout, with Min and Max moved by one
 * between the bytes and the rows.
 */
using ItemPT_Editor.Data;
using mvvm;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Tech
{
    public class TechVM : ViewModelBase
    {
        //* proporties
        ViewModel mvm;
        ObservableCollection<TechArea> _techList;
        TechArea _currentTech;
        public ObservableCollection<string> _areaNames;
        int episode;

        public ObservableCollection<TechArea> TechList
        {
            get
            {
                return _techList;
            }
            set
            {
                _techList = value;
                OnPropertyChanged("TechList");
            }
        }

        public TechArea CurrentTech
        {
            get
            {
                return _currentTech;
            }
            set
            {
                _currentTech = value;
                OnPropertyChanged("CurrentTech");
            }
        }
        public int CurrentTechIndex
        {
            get
            {
                // The index is not stored here, so a change to mvm.CurrentTech made elsewhere
                // shows up here at once. CurrentTech only follows it after SelectedTech runs.
                return mvm.CurrentTech;

            }
            set
            {
                mvm.CurrentTech = value;
                OnPropertyChanged("CurrentTechIndex");
                SelectedTech();
            }

        }

        public ObservableCollection<String> AreaNames
        {
            get
            {
                return _areaNames;
            }
            set
            {
                _areaNames = value;
                OnPropertyChanged("AreaNames");
            }

        }

        public TechVM(ViewModel mvm, int episode)
        {
            this.mvm = mvm;
            this.episode = episode;
            AreaNames = new ObservableCollection<string>();

            for (int i = 0; i < 10; i++)
            {
                AreaNames.Add(Utils.EditorHelpers.AreaPerEpisode(episode, i));
            }

            TechList = new ObservableCollection<TechArea>();
            // Rows follow the order of GameData.Techs, which must hold at least 19 names.
            for (int i = 0; i < 19; i++)
            {
                TechList.Add(new TechArea { Name = GameData.Techs[i] });
            }

            // Picks the first row shown from whatever index the shared ViewModel already holds.
            SelectedTech();
        }

        //* methods

        public void SelectedTech()
        {
            // An index outside 0 to 18 leaves CurrentTech unchanged, so on a new instance it stays
            // null.
            if (mvm.CurrentTech >= 0 && mvm.CurrentTech < 19)
                CurrentTech = TechList[mvm.CurrentTech];
        }

        public void Set(byte[] data)
        {
            for (int i = 0; i < 19; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Bytes 0–189 hold Frequency as 19 blocks of ten, so tech 2 in area 5 is byte
                    // 25.
                    TechList[i].TechAreaList[j].Frequency = data[(i * 10) + j];
                    // Bytes 190–569 hold Min/Max pairs, 20 bytes per tech. Each raw byte gets 1
                    // added, so raw 4 shows as 5, and raw 255 becomes 256, which the unchecked
                    // cast turns into 0.
                    TechList[i].TechAreaList[j].Min = (sbyte)(data[190 + (i * 20) + j * 2] + 1);
                    TechList[i].TechAreaList[j].Max = (sbyte)(data[190 + (i * 20) + j * 2 + 1] + 1);
                }
            }
        }

        public byte[] Get()
        {
            // 190 Frequency bytes plus 19 × 20 Min/Max bytes.
            byte[] data = new byte[570];

            for (int i = 0; i < 19; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    data[(i * 10) + j] = TechList[i].TechAreaList[j].Frequency;
                    // Subtracting 1 reverses the step in Set, so Min 5 is written as 4, and Min 0
                    // gives −1, which the cast stores as 255.
                    data[190 + (i * 20) + j * 2] = (byte)(TechList[i].TechAreaList[j].Min - 1);
                    data[190 + (i * 20) + j * 2 + 1] = (byte)(TechList[i].TechAreaList[j].Max - 1);
                }
            }

            return data;
        }
    }
}
