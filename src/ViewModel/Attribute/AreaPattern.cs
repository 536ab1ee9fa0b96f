/*
 * Holds one area's name and three byte values for binding. Each setter stores its value and raises
 * a change notification under the property's own name; nothing is derived or checked.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Attribute
{
    public class AreaPattern : ViewModelBase
    {
        String area;
        /// <summary>
        /// The three values are bytes, so each stays within 0–255.
        /// </summary>
        Byte p1;
        Byte p2;
        Byte p3;

        public string Area
        {
            get { return area; }
            set { area = value; OnPropertyChanged("Area"); }
        }

        public byte P1
        {
            get { return p1; }
            set { p1 = value; OnPropertyChanged("P1"); }
        }

        public byte P2
        {
            get { return p2; }
            set { p2 = value; OnPropertyChanged("P2"); }
        }

        public byte P3
        {
            get { return p3; }
            set { p3 = value; OnPropertyChanged("P3"); }
        }
    }
}
