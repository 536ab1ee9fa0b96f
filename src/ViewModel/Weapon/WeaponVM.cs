/*
 * Manages twelve weapon rows built from GameData.WepType, packed to and from a 36-byte block, with
 * Rate holding the sum of all row rates.
 */
using System.Collections.ObjectModel;
using ItemPT_Editor.Data;

namespace ItemPT_Editor.ViewModel.Weapon {
    public class WeaponVM : mvvm.ViewModelBase {
        ObservableCollection<Weapon> weapons;
        int rate;

        public ObservableCollection<Weapon> Weapons {
            get { return weapons; }
            set {
                weapons = value;
                OnPropertyChanged("Weapons");
            }
        }
        public int Rate {
            get { return rate; }
            set {
                rate = value;   
                OnPropertyChanged("Rate");
            }
        }

        public WeaponVM() {
            Weapons = new ObservableCollection<Weapon>();
            for(int i = 0; i < 12; i++) {
                Weapons.Add(new Weapon(this) { WepType = GameData.WepType[i] });
            }
        }

        /// <summary>
        /// Called from each row's Rate setter; during Set the sum is rebuilt twelve times, and only
        /// the last pass sees every new rate.
        /// </summary>
        public void UpdateRate() {
            Rate = 0;
            for (int i = 0; i < 12; i++) {
                Rate += Weapons[i].Rate;
            }
        }

        /// <summary>
        /// Byte layout: bytes 0-11 are rates, 12-23 are minimum ranks read as signed, and 24-35 are
        /// reserved values; row i uses bytes i, 12+i and 24+i.
        /// </summary>
        public void Set(byte[] data) {
            for (int i = 0; i < 12; i++) {
                Weapons[i].Rate = data[0 + i];
                Weapons[i].MinRank = (sbyte)data[12 + i];
                Weapons[i].Reserved = data[24 + i];
            }
        }

        public byte[] Get() {
            byte[] o = new byte[36];
            for (int i = 0; i < 12; i++) {
                o[0 + i] = Weapons[i].Rate;
                // The cast back to byte keeps the bit pattern, so a MinRank of -1 is stored as
                // 255.
                o[12 + i] = (byte)Weapons[i].MinRank;
                o[24 + i] = Weapons[i].Reserved;
            }
            return o;
        }
    }
}
