/*
 * Holds one technique's settings for a single area: a byte Frequency plus a signed Min and Max
 * level. Each setter stores its value and raises a notification under its own name.
 */
using mvvm;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Tech
{
    public class Tech : ViewModelBase
    {
        //* proporties

        byte _frequency;
        /// <summary>
        /// Signed, because TechVM moves these by one from the raw byte in each direction.
        /// </summary>
        sbyte _min;
        sbyte _max;

        public byte Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
                OnPropertyChanged("Frequency");
            }
        }
        public sbyte Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
                OnPropertyChanged("Min");
            }
        }
        public sbyte Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                OnPropertyChanged("Max");
            }
        }

    }
}
