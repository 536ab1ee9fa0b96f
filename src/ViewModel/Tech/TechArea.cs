/*
 * Groups one technique's name with ten Tech entries, one per area, for binding. The constructor
 * fills the list with ten default entries, so TechVM can index entries 0 to 9 at once without
 * checking the length.
 */
using mvvm;
using System.Collections.ObjectModel;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Tech
{
    public class TechArea : ViewModelBase
    {
        //* proporties

        string _name;
        ObservableCollection<Tech> _techAreaList;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        public ObservableCollection<Tech> TechAreaList
        {
            get
            {
                return _techAreaList;
            }
            set
            {
                _techAreaList = value;
                OnPropertyChanged("TechAreaList");
            }
        }

        /// <summary>
        /// If TechAreaList is replaced later, the ten entries created here are dropped, and
        /// TechVM's Set and Get still expect ten.
        /// </summary>
        public TechArea()
        {
            TechAreaList = new ObservableCollection<Tech>();

            for (int i = 0; i < 10; i++)
            {
                TechAreaList.Add(new Tech());
            }
        }
    }
}
