/*
 * Holds one row of six 16-bit pattern values plus an int Percent label for binding, tied to the
 * AttributeVM passed to the constructor. Each PatternN setter stores its value, raises its own
 * notification, then calls avm.UpdatePPTotal(N) so the owner can recompute the total for that
 * column index, 0 to 5. Percent only notifies and starts no recompute.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Attribute
{
    public class PercentPattern : ViewModelBase
    {
        //* proporties

        AttributeVM avm;
        /// <summary>
        /// Percent is a plain int label for the row; nothing here limits its range.
        /// </summary>
        int percent;
        UInt16 pattern0;
        UInt16 pattern1;
        UInt16 pattern2;
        UInt16 pattern3;
        UInt16 pattern4;
        UInt16 pattern5;

        public int Percent
        {
            get
            {
                return percent;
            }
            set
            {
                percent = value;
                OnPropertyChanged("Percent");
            }
        }

        public ushort Pattern0
        {
            get
            {
                return pattern0;
            }
            set
            {
                pattern0 = value;
                OnPropertyChanged("Pattern0");
                // The notification is raised before the owner is called, and avm must be non-null
                // or this setter throws a NullReferenceException.
                avm.UpdatePPTotal(0);
            }
        }

        public ushort Pattern1
        {
            get
            {
                return pattern1;
            }
            set
            {
                pattern1 = value;
                OnPropertyChanged("Pattern1");
                avm.UpdatePPTotal(1);
            }
        }

        public ushort Pattern2
        {
            get
            {
                return pattern2;
            }
            set
            {
                pattern2 = value;
                OnPropertyChanged("Pattern2");
                avm.UpdatePPTotal(2);
            }
        }

        public ushort Pattern3
        {
            get
            {
                return pattern3;
            }
            set
            {
                pattern3 = value;
                OnPropertyChanged("Pattern3");
                avm.UpdatePPTotal(3);
            }
        }

        public ushort Pattern4
        {
            get
            {
                return pattern4;
            }
            set
            {
                pattern4 = value;
                OnPropertyChanged("Pattern4");
                avm.UpdatePPTotal(4);
            }
        }

        public ushort Pattern5
        {
            get
            {
                return pattern5;
            }
            set
            {
                pattern5 = value;
                OnPropertyChanged("Pattern5");
                avm.UpdatePPTotal(5);
            }
        }

        /// <summary>
        /// The owner must be set before any pattern is assigned, since every pattern setter calls
        /// into it; object initializer assignments run after this constructor, so they already see
        /// avm.
        /// </summary>
        public PercentPattern(AttributeVM avm)
        {
            this.avm = avm;
        }
    }
}
