/*
 * Edits the 20-byte armor block: five rank bytes, five slot bytes and ten per-area unit bytes. Set
 * copies a byte slice into the bound properties, Get packs them back in the same order, and each
 * rank or slot setter recomputes TotalRank or TotalSlot so the sums stay current while the user
 * edits. The constructor must run first, because it creates the ten Unit entries and area names
 * that Set assigns by index.
 */
using System;
using System.Collections.ObjectModel;
using mvvm;
using ItemPT_Editor.Data;
using ItemPT_Editor.Utils;

namespace ItemPT_Editor.ViewModel.Armor
{
	public class ArmorVM : ViewModelBase
	{
		Int32 episode;
		ObservableCollection<String> area;
		public ObservableCollection<String> Area { get { return area; } set { area = value; OnPropertyChanged("Area"); } }
		Byte armorSet;
		/// <summary>
		/// Setting ArmorSet also recomputes TotalRank; ArmorSet is neither read by Set nor written
		/// by Get.
		/// </summary>
		public Byte ArmorSet { get { return armorSet; } set { armorSet = value; OnPropertyChanged("ArmorSet"); CheckRank(); } }
		Byte rank0;
		public Byte Rank0 { get { return rank0; } set { rank0 = value; OnPropertyChanged("Rank0"); CheckRank(); } }
		Byte rank1;
		public Byte Rank1 { get { return rank1; } set { rank1 = value; OnPropertyChanged("Rank1"); CheckRank(); } }
		Byte rank2;
		public Byte Rank2 { get { return rank2; } set { rank2 = value; OnPropertyChanged("Rank2"); CheckRank(); } }
		Byte rank3;
		public Byte Rank3 { get { return rank3; } set { rank3 = value; OnPropertyChanged("Rank3"); CheckRank(); } }
		Byte rank4;
		public Byte Rank4 { get { return rank4; } set { rank4 = value; OnPropertyChanged("Rank4"); CheckRank(); } }
		Byte slot0;
		public Byte Slot0 { get { return slot0; } set { slot0 = value; OnPropertyChanged("Slot0"); CheckSlot(); } }
		Byte slot1;
		public Byte Slot1 { get { return slot1; } set { slot1 = value; OnPropertyChanged("Slot1"); CheckSlot(); } }
		Byte slot2;
		public Byte Slot2 { get { return slot2; } set { slot2 = value; OnPropertyChanged("Slot2"); CheckSlot(); } }
		Byte slot3;
		public Byte Slot3 { get { return slot3; } set { slot3 = value; OnPropertyChanged("Slot3"); CheckSlot(); } }
		Byte slot4;
		public Byte Slot4 { get { return slot4; } set { slot4 = value; OnPropertyChanged("Slot4"); CheckSlot(); } }
		ObservableCollection<Byte> unit;
		public ObservableCollection<Byte> Unit { get { return unit; } set { unit = value; OnPropertyChanged("Unit"); } }
		int totalRank;
		public int TotalRank { get { return totalRank; } set { totalRank = value; OnPropertyChanged("TotalRank"); } }
		int totalSlot;
		public int TotalSlot { get { return totalSlot; } set { totalSlot = value; OnPropertyChanged("TotalSlot"); } }

		public ArmorVM(Int32 episode)
		{
			this.episode = episode;
			Area = new ObservableCollection<String>();
			Unit = new ObservableCollection<Byte>();
			// Ten entries per list, one per area; Set and Get index Unit 0 to 9, so fewer entries
			// would throw.
			for (Int32 u = 0; u < 10; u++)
			{
				Unit.Add(0);
				Area.Add(EditorHelpers.AreaPerEpisode(episode, u));
			}
		}

		/// <summary>
		/// The totals are int, so five bytes of up to 255 each cannot wrap: at most 255 × 5 = 1275.
		/// </summary>
		void CheckRank() { TotalRank = Rank0+Rank1+Rank2+Rank3+Rank4; }
		void CheckSlot() { TotalSlot = Slot0+Slot1+Slot2+Slot3+Slot4; }

		/// <summary>
		/// Populates this.Rank, this.Slot, and this.Unit
		/// </summary>
		/// <param name="data">User selected itempt.prs file data</param>
		public void Set(Byte[] data)
		{
			// data must start at the armor ranking table: bytes 0-4 are ranks, 5-9 slots, 10-19
			// units; a shorter array throws IndexOutOfRangeException. Each assignment raises a
			// change notice and recalculates its total.
			Int32 pos = 0;
			Rank0 = data[pos++];
			Rank1 = data[pos++];
			Rank2 = data[pos++];
			Rank3 = data[pos++];
			Rank4 = data[pos++];
			Slot0 = data[pos++];
			Slot1 = data[pos++];
			Slot2 = data[pos++];
			Slot3 = data[pos++];
			Slot4 = data[pos++];
			for (Int32 a = 0; a < 10; a++)
			{
				Unit[a] = data[10 + a];
			}
		}

		public Byte[] Get()
		{
			// 5 + 5 + 10 = 20 bytes, laid out exactly as Set reads them, so a Set followed by Get
			// reproduces the input.
			Byte[] data = new Byte[GameData.Size_PT_Armor_Ranking + GameData.Size_PT_Slot_Ranking + GameData.Size_PT_Unit_Level];

			Int32 pos = 0;
			data[pos++] = Rank0;
			data[pos++] = Rank1;
			data[pos++] = Rank2;
			data[pos++] = Rank3;
			data[pos++] = Rank4;
			data[pos++] = Slot0;
			data[pos++] = Slot1;
			data[pos++] = Slot2;
			data[pos++] = Slot3;
			data[pos++] = Slot4;
			for (Int32 u = 0; u < 10; u++)
			{
				data[10 + u] = Unit[u];
			}

			return data;
		}
	}
}
