/*
 * Holds one item table for a single episode, difficulty and section ID as nine section view models
 * plus one armor-set byte. SetData keeps a copy of the raw table and hands each section a
 * fixed-offset slice. GetData starts from that copy and writes each section's bytes back at the
 * same offsets, so bytes that no section owns survive a round trip. SetData must run before
 * GetData, since GetData reads the copy.
 */
using System;
using ItemPT_Editor.Data;

namespace ItemPT_Editor.ViewModel {
    public class ItemPTVM : mvvm.ViewModelBase {
        ViewModel mvm;
        /// <summary>
        /// Identifies this table; ViewModel stores it at list index episode*40 + difficulty*10 +
        /// sectionID.
        /// </summary>
        public int episode, difficulty, sectionID; // 0 ~ 4, 0 ~ 3, 0 ~ 9

        /// <summary>
        /// Raw copy of the last table passed to SetData; null until then.
        /// </summary>
        private byte[] backup;
        

        #region "Option Unit Data"
        /// <summary>
        /// Each section is created once in the constructor and reused; SetData refills it rather
        /// than replacing it.
        /// </summary>
        private Weapon.WeaponVM weaponVM;
        private Grind.GrindVM grindVM;
        private Attribute.AttributeVM attributeVM;
        private Special.SpecialVM specialVM;
        private Armor.ArmorVM armorVM;
        private Tool.ToolVM toolVM;
        private Tech.TechVM techVM;
        private Enemy.EnemyVM enemyVM;
        private Box.BoxVM boxVM;

        public Weapon.WeaponVM WeaponVM {
            get { return weaponVM; }
            set {
                weaponVM = value;
                OnPropertyChanged("WeaponVM");
            }
        }
        public Grind.GrindVM GrindVM {
            get { return grindVM; }
            set {
                grindVM = value;
                OnPropertyChanged("GrindVM");
            }
        }
        public Attribute.AttributeVM AttributeVM {
            get { return attributeVM; }
            set {
                attributeVM = value;
                OnPropertyChanged("AttributeVM");
            }
        }
        public Special.SpecialVM SpecialVM {
            get { return specialVM; }
            set {
                specialVM = value;
                OnPropertyChanged("SpecialVM");
            }
        }
        public Armor.ArmorVM ArmorVM {
            get { return armorVM; }
            set {
                armorVM = value;
                OnPropertyChanged("ArmorVM");
            }
        }
        public Tool.ToolVM ToolVM {
            get { return toolVM; }
            set {
                toolVM = value;
                OnPropertyChanged("ToolVM");
            }
        }
        public Tech.TechVM TechVM {
            get { return techVM; }
            set {
                techVM = value;
                OnPropertyChanged("TechVM");
            }
        }
        public Enemy.EnemyVM EnemyVM {
            get { return enemyVM; }
            set {
                enemyVM = value;
                OnPropertyChanged("EnemyVM");
            }
        }
        public Box.BoxVM BoxVM {
            get { return boxVM; }
            set {
                boxVM = value;
                OnPropertyChanged("BoxVM");
            }
        }
        #endregion

        /// <summary>
        /// AttributeVM and TechVM also get the main ViewModel; every section except WeaponVM and
        /// GrindVM gets the episode.
        /// </summary>
        public ItemPTVM(ViewModel mvm, int episode, int difficulty, int sectionID) {
            this.mvm = mvm;
            this.episode = episode;
            this.difficulty = difficulty;
            this.sectionID = sectionID;
            WeaponVM = new Weapon.WeaponVM();
            GrindVM = new Grind.GrindVM();
            AttributeVM = new Attribute.AttributeVM(mvm, episode);
            SpecialVM = new Special.SpecialVM(episode);
            ArmorVM = new Armor.ArmorVM(episode);
            ToolVM = new Tool.ToolVM(episode);
            TechVM = new Tech.TechVM(mvm, episode);
            EnemyVM = new Enemy.EnemyVM(episode);
            BoxVM = new Box.BoxVM(episode);
        }

        public void SetData(byte[] data) {
            // The copy is needed because ViewModel.SetData reuses one buffer for every table and
            // overwrites it on the next call.
            backup = new byte[data.Length];
            Array.Copy(data, 0, backup, 0, data.Length);

            byte[] temp;

            // Each slice length must match what the section's Set reads; WeaponVM.Set, for
            // instance, reads 36 bytes as three runs of twelve.
            temp = new byte[36];
            Array.Copy(data, GameData.Off_PT_Weapon_Ratio, temp, 0, temp.Length);
            WeaponVM.Set(temp);
            temp = new byte[GameData.Size_PT_Power_Pattern];
            Array.Copy(data, GameData.Off_PT_Power_Pattern, temp, 0, temp.Length);
            GrindVM.Set(temp);
            temp = new byte[366];
            Array.Copy(data, GameData.Off_PT_Percent_Pattern, temp, 0, temp.Length);
            AttributeVM.Set(temp);
            temp = new byte[20];
            Array.Copy(data, GameData.Off_PT_Element_Ranking, temp, 0, temp.Length);
            SpecialVM.Set(temp);
            temp = new byte[20];
            Array.Copy(data, GameData.Off_PT_Armor_Ranking, temp, 0, temp.Length);
            ArmorVM.Set(temp);
            // The armor-set value is a single byte read directly from data rather than through a
            // slice.
            ArmorVM.ArmorSet = data[GameData.Off_PT_Armor_Set];
            temp = new byte[GameData.Size_PT_Tool_Frequency];
            Array.Copy(data, GameData.Off_PT_Tool_Frequency, temp, 0, temp.Length);
            ToolVM.Set(temp);
            temp = new byte[570];
            Array.Copy(data, GameData.Off_PT_Tech_Frequency, temp, 0, temp.Length);
            TechVM.Set(temp);
            temp = new byte[600];
            Array.Copy(data, GameData.Off_PT_Enemy_DAR, temp, 0, temp.Length);
            EnemyVM.Set(temp);
            temp = new byte[110];
            Array.Copy(data, GameData.Off_PT_Box_Meseta, temp, 0, temp.Length);
            BoxVM.Set(temp);
        }

        public byte[] GetData() {
            // The result is always Size_ItemPT bytes; backup is copied in first, so a longer
            // backup would throw and a shorter one leaves the tail zero.
            byte[] data = new byte[GameData.Size_ItemPT];
            Array.Copy(backup, 0, data, 0, backup.Length);
            byte[] temp;
            // Each Get result is copied with its own length, so the length a section returns
            // decides how much of the backup is overwritten at that offset.
            temp = WeaponVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Weapon_Ratio, temp.Length);
            temp = GrindVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Power_Pattern, temp.Length);
            temp = AttributeVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Percent_Pattern, temp.Length);
            temp = SpecialVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Element_Ranking, temp.Length);
            temp = ArmorVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Armor_Ranking, temp.Length);
            // The armor-set byte is written back alone, mirroring how SetData read it.
            data[GameData.Off_PT_Armor_Set] = ArmorVM.ArmorSet;
            temp = ToolVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Tool_Frequency, temp.Length);
            temp = TechVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Tech_Frequency, temp.Length);
            temp = EnemyVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Enemy_DAR, temp.Length);
            temp = BoxVM.Get();
            Array.Copy(temp, 0, data, GameData.Off_PT_Box_Meseta, temp.Length);

            return data;
        }
    }
}
