/*
 * Keeps 100 Enemy rows named from the game data tables and converts them to and from a fixed
 * 600-byte block. The constructor builds the rows once. Set fills them from a buffer, and Get
 * writes a new buffer using the same offsets for every field.
 */
using ItemPT_Editor.Data;
using mvvm;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Enemy
{
    public class EnemyVM : ViewModelBase
    {
        //* proporties

        ObservableCollection<Enemy> _enemyList;

        public ObservableCollection<Enemy> EnemyList
        {
            get { return _enemyList; }
            set { _enemyList = value; OnPropertyChanged("EnemyList"); }
        }

        /// <summary>
        /// Always builds 100 rows. Episode 4 takes names from GameData.monstersEP4 and the other
        /// episodes from GameData.monsters; slots past the end of the list are labelled "N/A".
        /// </summary>
        public EnemyVM(int episode) 
        {
            EnemyList = new ObservableCollection<Enemy>();
            string name;

            for (int i = 0; i < 100; i++)
            {
                name = "N/A";
                if (episode == 4)
                {
                    if (i < GameData.monstersEP4.Length)
                        name = GameData.monstersEP4[i];
                }
                else if (i < GameData.monsters.Length)
                {
                    name = GameData.monsters[i];
                }


                EnemyList.Add(new Enemy() { Index = i, Name = name });
            }
        }

        //* methods

        public void Set(byte[] data)
        {
            for (int i = 0; i < 100; i++)
            {
                // Bytes 0–99 hold one DAR byte per enemy; data must hold at least 600 bytes or
                // indexing throws.
                EnemyList[i].DAR = data[i];
                // Bytes 100–499 hold four bytes per enemy, the minimum at 100 + i × 4 and the
                // maximum two bytes later, so for i = 2 these are 108 and 110; each value goes
                // through SwapEndian.
                EnemyList[i].MinMeseta = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, 100 + (i * 4)));
                EnemyList[i].MaxMeseta = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, 100 + (i * 4) + 2));
                // Bytes 500–599 hold Drop; in the default unchecked context the cast keeps the bit
                // pattern, so 200 becomes −56.
                EnemyList[i].Drop = (sbyte)(data[500 + i]);
            }
        }

        public byte[] Get()
        {
            // 100 DAR bytes, 400 meseta bytes and 100 Drop bytes.
            byte[] myBuff = new byte[600];

            for (int i = 0; i < 100; i++)
            {
                myBuff[i] = EnemyList[i].DAR;
                Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(EnemyList[i].MinMeseta)), 0, myBuff, 100 + (i * 4), 2);
                Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(EnemyList[i].MaxMeseta)), 0, myBuff, 100 + (i * 4) + 2, 2);
                // Casting back to byte restores the original bit pattern, so −56 is written as
                // 200.
                myBuff[500 + i] = (byte)(EnemyList[i].Drop);
            }

            return myBuff;
        }




    }
}
