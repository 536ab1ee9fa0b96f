/*
 * Holds one area's six byte weights and their running sum for binding. Each weight setter stores
 * its value, raises its own notification, then calls UpdateTotal, which recomputes Total from all
 * six weights and raises a notification for Total too. Setting Area or Total does not trigger a
 * recompute.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Attribute
{
    public class Attachment : ViewModelBase
    {
        String area;
        byte none;
        byte native;
        byte aBeast;
        byte machine;
        byte dark;
        byte hit;
        /// <summary>
        /// Kept as int so the sum of six bytes, at most 6 × 255 = 1530, cannot overflow; for
        /// example 10, 20, 0, 5, 0 and 65 give 100.
        /// </summary>
        int total;

        public string Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
                OnPropertyChanged("Area");
            }
        }

        public byte None
        {
            get
            {
                return none;
            }
            set
            {
                none = value;
                OnPropertyChanged("None");
                UpdateTotal();
            }
        }

        public byte Native
        {
            get
            {
                return native;
            }
            set
            {
                native = value;
                OnPropertyChanged("Native");
                UpdateTotal();
            }
        }

        public byte ABeast
        {
            get
            {
                return aBeast;
            }
            set
            {
                aBeast = value;
                OnPropertyChanged("ABeast");
                UpdateTotal();
            }
        }

        public byte Machine
        {
            get
            {
                return machine;
            }
            set
            {
                machine = value;
                OnPropertyChanged("Machine");
                UpdateTotal();
            }
        }

        public byte Dark
        {
            get
            {
                return dark;
            }
            set
            {
                dark = value;
                OnPropertyChanged("Dark");
                UpdateTotal();
            }
        }

        public byte Hit
        {
            get
            {
                return hit;
            }
            set
            {
                hit = value;
                OnPropertyChanged("Hit");
                UpdateTotal();
            }
        }

        public int Total
        {
            get
            {
                return total;
            }
            // A value written here directly is not checked against the weights, and the next
            // weight change replaces it.
            set
            {
                total = value;
                OnPropertyChanged("Total");
            }
        }
        /// <summary>
        /// Reads through the properties, so the field just assigned in the calling setter is
        /// already included; each byte is promoted to int before adding.
        /// </summary>
        void UpdateTotal()
        {
            Total = None + Native + ABeast + Machine + Dark + Hit;
        }



    }
}
