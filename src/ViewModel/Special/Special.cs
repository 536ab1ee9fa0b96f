/*
 * Holds one area's name and two byte settings, MinRank and Rate, for binding in SpecialVM's list.
 * Each setter stores the value and raises a change notification under its own property name;
 * nothing is checked or derived.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Special
{
    public class Special : ViewModelBase
    {
        //* proporties

        String area;
        /// <summary>
        /// Both values are bytes, so each stays within 0–255.
        /// </summary>
        Byte minRank;
        Byte rate;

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
        public byte MinRank
        {
            get
            {
                return minRank;
            }
            set
            {
                minRank = value;
                OnPropertyChanged("MinRank");
            }
        }
        public byte Rate
        {
            get
            {
                return rate;
            }
            set
            {
                rate = value;
                OnPropertyChanged("Rate");
            }
        }

    }
}
