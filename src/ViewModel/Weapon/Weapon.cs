/*
 * Represents one weapon type row: a rate, a signed minimum rank and a reserved byte, plus ten
 * derived rank values that are recomputed whenever any of the three changes.
 */
using System.Collections.ObjectModel;

namespace ItemPT_Editor.ViewModel.Weapon {
    public class Weapon : mvvm.ViewModelBase {
        WeaponVM wvm;

        string wepType;
        byte rate;
        sbyte minRank;
        byte reserved;
        ObservableCollection<int> ranks;
        
        public string WepType {
            get { return wepType; }
            set {
                wepType = value;
                OnPropertyChanged("WepType");
            }
        }
        public byte Rate {
            get { return rate; }
            set {
                rate = value;
                OnPropertyChanged("Rate");
                // A Rate change also makes the owning WeaponVM re-sum all twelve rates.
                wvm.UpdateRate();
                CalcRank();
            }
        }
        public sbyte MinRank {
            get { return minRank; }
            set {
                minRank = value;
                OnPropertyChanged("MinRank");
                CalcRank();
            }
        }
        public byte Reserved {
            get { return reserved; }
            set {
                reserved = value;
                OnPropertyChanged("Reserved");
                CalcRank();
            }
        }
        public ObservableCollection<int> Ranks {
            get { return ranks; }
            set {
                ranks = value;
                OnPropertyChanged("Ranks");
            }
        }

        public Weapon(WeaponVM wvm) {
            this.wvm = wvm;
            Ranks = new ObservableCollection<int>();
            // CalcRank overwrites these slots in place rather than replacing the collection.
            for (int i = 0; i < 10; i++) Ranks.Add(-1);
        }

        /// <summary>
        /// Slot i gets -1 when Rate is 0 or i + MinRank &lt; 0. Otherwise it gets a base of
        /// max(MinRank, 0) plus lvl / Reserved, where lvl is i, or i + MinRank when MinRank is
        /// negative. For example, MinRank 2 with Reserved 3 gives 2,2,2,3,3,3,4,4,4,5, and MinRank
        /// -2 with Reserved 3 gives -1,-1,0,0,0,1,1,1,2,2. Reserved 0 adds nothing.
        /// </summary>
        void CalcRank() {
            for (int i = 0; i < 10; i++) {
                if (Rate == 0 || i + MinRank < 0) {
                    Ranks[i] = -1;
                } else {
                    int lvl;
                    if(MinRank >= 0) {
                        Ranks[i] = MinRank;
                        lvl = i;
                    } else {
                        Ranks[i] = 0;
                        lvl = i + MinRank;
                    }
                    if(Reserved != 0) Ranks[i] += lvl / Reserved;
                }
            }
        }
    }
}
