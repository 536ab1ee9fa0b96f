/*
 * Keeps nine Grind rows and converts them to and from a 36-byte block. Each row calls back into
 * UpdateTotal whenever one of its tiers changes, so the per-tier totals stay current after edits.
 * They also stay current after Set, which assigns every tier through the row setters. Get reads
 * the rows back out in the same layout Set reads.
 */
using mvvm;
using System.Collections.ObjectModel;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Grind
{
    public class GrindVM : ViewModelBase
    {
        //* proporties

        ObservableCollection<Grind> grindList;
        ObservableCollection<int> total;

        public ObservableCollection<Grind> GrindList
        {
            get
            {
                return grindList;
            }
            set
            {
                grindList = value;
                OnPropertyChanged("GrindList");
            }
        }

        public ObservableCollection<int> Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
                OnPropertyChanged("Total");
            }
        }

        public GrindVM()
        {
            GrindList = new ObservableCollection<Grind>();
            Total = new ObservableCollection<int>();

            // Rows are added with only GrindValue set, so no tier setter fires and UpdateTotal
            // does not run while the lists are still filling.
            for (int i = 0; i < 9; i++)
            {
                GrindList.Add(new Grind(this) { GrindValue = i });
                Total.Add(0);
            }
        }

        //* methods
        
        public void UpdateTotal(int tier)
        {
            // Recomputes one tier's total from scratch over all nine rows, so GrindList must hold
            // nine rows. For tier 1 with rows holding 10 and 20 and zeros elsewhere, Total[1]
            // becomes 30.
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                switch (tier)
                {
                    case 0:
                        sum += GrindList[i].Tier0;
                        break;
                    case 1:
                        sum += GrindList[i].Tier1;
                        break;
                    case 2:
                        sum += GrindList[i].Tier2;
                        break;
                    case 3:
                        sum += GrindList[i].Tier3;
                        break;
                    // An unknown tier adds nothing, so tiers 4 to 8 store 0, and the assignment
                    // below throws for any value outside 0 to 8.
                    default:
                        break;
                }
            }
            // Assigning through the collection indexer raises its change notification, so bound
            // totals refresh.
            Total[tier] = sum;

        }

        public void Set(byte[] data)
        {
            // Four bytes per level in tier order, so level 5's Tier2 is byte 5 × 4 + 2 = 22. Each
            // assignment runs UpdateTotal, so one full Set recomputes every tier nine times.
            for (int i = 0; i < 9; i++)
            {
                GrindList[i].Tier0 = data[(i * 4)];
                GrindList[i].Tier1 = data[(i * 4) + 1];
                GrindList[i].Tier2 = data[(i * 4) + 2];
                GrindList[i].Tier3 = data[(i * 4) + 3];
            }
        }

        public byte[] Get()
        {
            byte[] data = new byte[9 * 4];

            for (int i = 0; i < 9; i++)
            {
                data[(i * 4)] = GrindList[i].Tier0;
                data[(i * 4) + 1] = GrindList[i].Tier1;
                data[(i * 4) + 2] = GrindList[i].Tier2;
                data[(i * 4) + 3] = GrindList[i].Tier3;
            }

            return data;
        }
    }
}
