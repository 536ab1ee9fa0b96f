/*
 * Keeps one Tool row per name in the game data table, ten area labels for the episode and ten
 * per-area totals. It converts the first 28 rows to and from a block of 16-bit values. Each Tool
 * is created with this object passed in, and UpdateTotal rebuilds one area's total by summing that
 * area's column over those rows. Set routes each read value to the row property for its area
 * through a switch on the area index, and Get writes the values back at the same offsets.
 */
using mvvm;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Tool
{
    public class ToolVM : ViewModelBase
    {
        //* proporties

        ObservableCollection<Tool> toolList; 
        /// <summary>
        /// Labels for the ten areas, filled in the constructor from AreaPerEpisode.
        /// </summary>
        ObservableCollection<String> area;
        /// <summary>
        /// One total per area, indexed 0 to 9 to match the Area labels.
        /// </summary>
        ObservableCollection<int> total;
        int episode;
        /// <summary>
        /// Replacing the list through this setter leaves Total as it was until UpdateTotal runs for
        /// each area.
        /// </summary>
        public ObservableCollection<Tool> ToolList
        {
            get
            {
                return toolList;
            }
            set
            {
                toolList = value;
                OnPropertyChanged("ToolList");
            }
        }
        public ObservableCollection<string> Area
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

        /// <summary>
        /// Rows follow the order of Data.GameData.ToolRemap. Set, Get and UpdateTotal read only the
        /// first 28 rows, so ToolRemap must hold at least 28 names.
        /// </summary>
        public ToolVM(int episode)
        {
            this.episode = episode;
            ToolList = new ObservableCollection<Tool>();
            Area = new ObservableCollection<string>();
            Total = new ObservableCollection<int>();

            for (int i = 0; i < Data.GameData.ToolRemap.Length; i++)
            {
                ToolList.Add(new Tool(this) { Name = Data.GameData.ToolRemap[i] });
            }

            // Totals start at zero and change only when UpdateTotal is called for an area; Set
            // does not call it directly.
            for (int i = 0; i < 10; i++)
            {
                Area.Add(Utils.EditorHelpers.AreaPerEpisode(episode, i));
                Total.Add(0);
            }
        }

        //* methods

        public void UpdateTotal(int area)
        {
            // Recomputes one area's total from scratch over rows 0 to 27, so ToolList must hold at
            // least 28 rows. For area 2 with rows holding 40 and 60 and zeros elsewhere, Total[2]
            // becomes 100. Each ushort is promoted to int, and 28 values of at most 65535 each
            // still fit.
            int sum = 0;
            for (int i = 0; i < 28; i++)
            {
                switch (area)
                {
                    case 0:
                        sum += ToolList[i].Area00;
                        break;
                    case 1:
                        sum += ToolList[i].Area01;
                        break;
                    case 2:
                        sum += ToolList[i].Area02;
                        break;
                    case 3:
                        sum += ToolList[i].Area03;
                        break;
                    case 4:
                        sum += ToolList[i].Area04;
                        break;
                    case 5:
                        sum += ToolList[i].Area05;
                        break;
                    case 6:
                        sum += ToolList[i].Area06;
                        break;
                    case 7:
                        sum += ToolList[i].Area07;
                        break;
                    case 8:
                        sum += ToolList[i].Area08;
                        break;
                    case 9:
                        sum += ToolList[i].Area09;
                        break;
                    // An unknown area adds nothing, and the assignment below then throws for
                    // anything outside 0 to 9, since Total has ten entries.
                    default:
                        break;
                }
            }
            // Replacing an element through the indexer raises the collection's change
            // notification, so bound totals refresh.
            Total[area] = sum;

        }

        public void Set(byte[] data)
        {
            // Each row takes 20 bytes, one 16-bit value per area in area order. Row i's value for
            // area j starts at i × 20 + j × 2, so row 3, area 4 reads bytes 68 and 69. data must
            // hold at least 560 bytes.
            for (int i = 0; i < 28; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Each area is a separate property rather than an array slot, so the switch
                    // picks which property receives the value read for area j.
                    switch (j)
                    {
                        case 0:
                            // BitConverter reads in the machine's byte order, and the result then
                            // goes through SwapEndian, as the meseta fields do in BoxVM and
                            // EnemyVM.
                            ToolList[i].Area00 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j*2));
                            break;
                        case 1:
                            ToolList[i].Area01 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 2:
                            ToolList[i].Area02 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 3:
                            ToolList[i].Area03 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 4:
                            ToolList[i].Area04 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 5:
                            ToolList[i].Area05 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 6:
                            ToolList[i].Area06 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 7:
                            ToolList[i].Area07 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 8:
                            ToolList[i].Area08 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        case 9:
                            ToolList[i].Area09 = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 20) + j * 2));
                            break;
                        default:
                            break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Writes the same 560-byte layout that Set reads. This is 28 × 10 × 2 bytes, with offset
        /// stepping 2 bytes for each area.
        /// </summary>
        public byte[] Get()
        {
            byte[] myBuff = new byte[560];
            // Advances by 2 for every area of every row, so it always equals i × 20 + j × 2, the
            // offset Set computes directly.
            int offset = 0;

            for (int i = 0; i < 28; i++)
            {
                // The increment is in the for header, so it also runs after the last area and
                // carries the offset into the next row; row 1 starts at 20.
                for (int j = 0; j < 10; j++, offset += 2)
                {
                    switch (j)
                    {
                        case 0:
                            // GetBytes on a ushort returns two bytes and both are copied, after
                            // the value passes through SwapEndian as in Set.
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area00)), 0, myBuff, offset, 2);
                            break;
                        case 1:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area01)), 0, myBuff, offset, 2);
                            break;
                        case 2:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area02)), 0, myBuff, offset, 2);
                            break;
                        case 3:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area03)), 0, myBuff, offset, 2);
                            break;
                        case 4:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area04)), 0, myBuff, offset, 2);
                            break;
                        case 5:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area05)), 0, myBuff, offset, 2);
                            break;
                        case 6:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area06)), 0, myBuff, offset, 2);
                            break;
                        case 7:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area07)), 0, myBuff, offset, 2);
                            break;
                        case 8:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area08)), 0, myBuff, offset, 2);
                            break;
                        case 9:
                            Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(ToolList[i].Area09)), 0, myBuff, offset, 2);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A new array on each call, so callers can keep or change it without affecting the
            // rows.
            return myBuff;
        }
    }
}
