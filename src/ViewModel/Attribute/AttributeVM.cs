/*
 * Edits three consecutive tables: 23 percent rows of six 16-bit big-endian values, three per-area
 * pattern columns and six per-area attachment columns, each column 10 bytes. The constructor
 * builds the rows and area labels that Set then fills by index, and Get writes them back into one
 * 366-byte array in the same order. PPTotal keeps one column sum per pattern, refreshed through
 * UpdatePPTotal. The selected tab is stored on the shared ViewModel, not here.
 */
using System;
using System.Collections.ObjectModel;
using mvvm;
using ItemPT_Editor.Data;
using ItemPT_Editor.Utils;

namespace ItemPT_Editor.ViewModel.Attribute
{
   public class AttributeVM : ViewModelBase
	{
		ViewModel mvm;
		Int32 episode;
		/// <summary>
		/// Reads and writes mvm.AttributeTab, so the value is kept on the parent view model and
		/// this object only raises the change notice.
		/// </summary>
		public Int32 SelectedTab { get { return mvm.AttributeTab; } set { mvm.AttributeTab = value; OnPropertyChanged("SelectedTab"); } }
		ObservableCollection<PercentPattern> percentPattern;
		public ObservableCollection<PercentPattern> PercentPattern { get { return percentPattern; } set { percentPattern = value; OnPropertyChanged("PercentPattern"); } }
		ObservableCollection<AreaPattern> areaPattern;
		public ObservableCollection<AreaPattern> AreaPattern { get { return areaPattern; } set { areaPattern = value; OnPropertyChanged("AreaPattern"); } }
		ObservableCollection<Attachment> attachment;
		public ObservableCollection<Attachment> Attachment { get { return attachment; } set { attachment = value; OnPropertyChanged("Attachment"); } }
		ObservableCollection<Int32> ppTotal;
		public ObservableCollection<Int32> PPTotal { get { return ppTotal; } set { ppTotal = value; OnPropertyChanged("PPTotal"); } }

		public AttributeVM(ViewModel mvm, Int32 episode)
		{
			this.mvm = mvm;
			this.episode = episode;
			PercentPattern = new ObservableCollection<PercentPattern>();
			AreaPattern = new ObservableCollection<AreaPattern>();
			Attachment = new ObservableCollection<Attachment>();
			PPTotal = new ObservableCollection<Int32>();
			for (Int32 p = 0; p < 23; p++)
			{
				// Row p is labeled with percent (p - 2) * 5, so rows run from -10 (p = 0) through
				// 0 (p = 2) to 100 (p = 22).
				PercentPattern.Add(new PercentPattern(this) { Percent = (p - 2) * 5 });
			}
			for(Int32 a = 0; a < 10; a++)
			{
				AreaPattern.Add(new AreaPattern() { Area = EditorHelpers.AreaPerEpisode(episode, a) });
				Attachment.Add(new Attachment() { Area = EditorHelpers.AreaPerEpisode(episode, a) });
			}
			// One total per pattern column 0 to 5, created here because UpdatePPTotal writes them
			// by index.
			for (Int32 b = 0; b < 6; b++)
			{
				PPTotal.Add(0);
			}
		}

		/// <summary>
		/// Sums one pattern column over all 23 rows into PPTotal[pattern]; for a pattern outside 0
		/// to 5 nothing is added and the indexer then throws ArgumentOutOfRangeException.
		/// </summary>
		public void UpdatePPTotal(Int32 pattern)
		{
			Int32 total = 0;
			for (Int32 r = 0; r < 23; r++)
			{
				switch (pattern)
				{
					case 0: total += PercentPattern[r].Pattern0; break;
					case 1: total += PercentPattern[r].Pattern1; break;
					case 2: total += PercentPattern[r].Pattern2; break;
					case 3: total += PercentPattern[r].Pattern3; break;
					case 4: total += PercentPattern[r].Pattern4; break;
					case 5: total += PercentPattern[r].Pattern5; break;
					default: break;
				}
			}
			PPTotal[pattern] = total;
		}

		/// <summary>
		/// Populates this.PercentPattern, this.AreaPattern and this.Attachment
		/// </summary>
		/// <param name="data">User selected itempt.prs file data</param>
		public void Set(Byte[] data)
		{
			// data starts at the percent pattern table: row p occupies bytes 12p to 12p+11, two
			// bytes per pattern, e.g. row 1 Pattern2 is at 16. BitConverter reads in host byte
			// order, so on a little-endian host the swap makes these values read as big-endian.
			for (Int32 p = 0; p < 23; p++)
			{
				PercentPattern[p].Pattern0 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p)));
				PercentPattern[p].Pattern1 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p) + 2));
				PercentPattern[p].Pattern2 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p) + 4));
				PercentPattern[p].Pattern3 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p) + 6));
				PercentPattern[p].Pattern4 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p) + 8));
				PercentPattern[p].Pattern5 = EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (12 * p) + 10));
			}
			for(Int32 a = 0; a < 10; a++)
			{
				// Area patterns are column-major: all ten P1 bytes at 276-285, then P2 at 286-295,
				// then P3 at 296-305.
				AreaPattern[a].P1 = data[GameData.Size_PT_Percent_Pattern + a];
				AreaPattern[a].P2 = data[GameData.Size_PT_Percent_Pattern + 10 + a];
				AreaPattern[a].P3 = data[GameData.Size_PT_Percent_Pattern + 20 + a];

				// Attachments follow at 276 + 30 = 306, again as six runs of ten bytes, so None is
				// 306-315 and Hit is 356-365.
				Attachment[a].None   = data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern +  0 + a];
				Attachment[a].Native = data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 10 + a];
				Attachment[a].ABeast = data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 20 + a];
				Attachment[a].Machine= data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 30 + a];
				Attachment[a].Dark   = data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 40 + a];
				Attachment[a].Hit    = data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 50 + a];
			}
		}

		public byte[] Get()
		{
			// 276 + 30 + 60 = 366 bytes, the same span Set reads.
			Byte[] data = new Byte[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + GameData.Size_PT_Percent_Attachment];

			for (Int32 p = 0; p < 23; p++)
			{
				// Swapping before GetBytes writes each value back in the byte order Set reads, and
				// only two bytes per value are copied into the row.
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern0)), 0, data, (12 * p) + 0, 2);
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern1)), 0, data, (12 * p) + 2, 2);
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern2)), 0, data, (12 * p) + 4, 2);
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern3)), 0, data, (12 * p) + 6, 2);
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern4)), 0, data, (12 * p) + 8, 2);
				Array.Copy(BitConverter.GetBytes(EditorHelpers.SwapEndian(PercentPattern[p].Pattern5)), 0, data, (12 * p) + 10, 2);
			}
			for (Int32 a = 0; a < 10; a++)
			{
				data[GameData.Size_PT_Percent_Pattern + a] = AreaPattern[a].P1;
				data[GameData.Size_PT_Percent_Pattern + 10 + a] = AreaPattern[a].P2;
				data[GameData.Size_PT_Percent_Pattern + 20 + a] = AreaPattern[a].P3;

				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 0 + a] = Attachment[a].None;
				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 10 + a] = Attachment[a].Native;
				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 20 + a] = Attachment[a].ABeast;
				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 30 + a] = Attachment[a].Machine;
				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 40 + a] = Attachment[a].Dark;
				data[GameData.Size_PT_Percent_Pattern + GameData.Size_PT_Area_Pattern + 50 + a] = Attachment[a].Hit;
			}

			return data;
		}
	}
}
