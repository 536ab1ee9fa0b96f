/*
 * Holds one grind level's four byte tier values for binding, tied to the GrindVM passed to its
 * constructor. Each TierN setter stores the value, raises its notification, then calls
 * gvm.UpdateTotal(N) so the owner recomputes that tier's total across all rows. GrindValue is only
 * a label and starts no recompute.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Grind
{
    public class Grind : ViewModelBase
    {
        //* proporties

        GrindVM gvm;
        int grindValue;
        Byte tier0;
        Byte tier1;
        Byte tier2;
        Byte tier3;

        public int GrindValue
        {
            get
            {
                return grindValue;
            }
            set
            {
                grindValue = value;
                OnPropertyChanged("GrindValue");
            }
        }

        public byte Tier0
        {
            get
            {
                return tier0;
            }
            set
            {
                tier0 = value;
                OnPropertyChanged("Tier0");
                // gvm must be non-null, or this call throws a NullReferenceException.
                gvm.UpdateTotal(0);
            }
        }

        public byte Tier1
        {
            get
            {
                return tier1;
            }
            set
            {
                tier1 = value;
                OnPropertyChanged("Tier1");
                gvm.UpdateTotal(1);
            }
        }

        public byte Tier2
        {
            get
            {
                return tier2;
            }
            set
            {
                tier2 = value;
                OnPropertyChanged("Tier2");
                gvm.UpdateTotal(2);
            }
        }

        public byte Tier3
        {
            get
            {
                return tier3;
            }
            set
            {
                tier3 = value;
                OnPropertyChanged("Tier3");
                gvm.UpdateTotal(3);
            }
        }

        public Grind(GrindVM gvm)
        {
            this.gvm = gvm;
        }
    }
}
