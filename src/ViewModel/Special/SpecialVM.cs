/*
 * Keeps ten Special rows, one per area of the given episode, and converts them to and from a
 * 20-byte block. Set and Get share the same layout.
 */
using mvvm;
using System.Collections.ObjectModel;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Special
{
    public class SpecialVM : ViewModelBase
    {
        ObservableCollection<Special> areas;
        int episode;

        //* proporties
        public ObservableCollection<Special> Areas
        {
            get
            {
                return areas;
            }
            set
            {
                areas = value;
                OnPropertyChanged("Areas");
            }
        }

        public SpecialVM(int episode)
        {
            this.episode = episode;
            Areas = new ObservableCollection<Special>();
            for (int i = 0; i < 10; i++)
            {
                Areas.Add(new Special() { Area = Utils.EditorHelpers.AreaPerEpisode(episode, i) });
            }
        }

        //* methods

        public void Set(byte[] data)
        {
            for (int i = 0; i < 10; i++)
            {
                // The first ten bytes are MinRank per area and the next ten are Rate, so area 4's
                // Rate is byte 14; data must hold at least 20 bytes.
                Areas[i].MinRank = data[i];
                Areas[i].Rate = data[i + 10];
            }

        }

        public byte[] Get()
        {
            byte[] data = new byte[20];

            for (int i = 0; i < 10; i++)
            {
                data[i] = Areas[i].MinRank;
                data[i + 10] = Areas[i].Rate;
            }

            return data;

        }
    }
}
