/*
 * Keeps ten Box rows, one per area of the given episode, and converts them to and from a fixed
 * 110-byte block. The rows are created once in the constructor, and Set and Get both index them 0
 * to 9. Set fills the rows from a buffer, and Get builds a new buffer from them using the same
 * offsets.
 */
using mvvm;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Box
{
    public class BoxVM : ViewModelBase
    {
        //* proporties

        ObservableCollection<Box> _boxList;
        int episode;
        public ObservableCollection<Box> BoxList
        {
            get
            {
                return _boxList;
            }
            set
            {
                _boxList = value;
                OnPropertyChanged("BoxList");
            }
        }

        public BoxVM(int episode) 
        {
            this.episode = episode;
            BoxList = new ObservableCollection<Box>();

            for (int i = 0; i < 10; i++)
            {
                BoxList.Add(new Box() { Area = Utils.EditorHelpers.AreaPerEpisode(episode, i) });
            }

        }

        //* methods

        public void Set(byte[] data)
        {
            for (int i = 0; i < 10; i++)
            {
                // Bytes 0–39 hold ten 4-byte pairs: area i's minimum at i × 4 and maximum at i × 4
                // + 2. For i = 3 these are offsets 12 and 14, and each value goes through
                // SwapEndian after BitConverter reads it in the machine's byte order.
                BoxList[i].MinMeseta = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 4)));
                BoxList[i].MaxMeseta = Utils.EditorHelpers.SwapEndian(BitConverter.ToUInt16(data, (i * 4) + 2));
                // From byte 40 the seven weights are stored by kind, ten bytes each, so area 3's
                // Frame is at 50 + 3 = 53; data must hold at least 110 bytes or indexing throws.
                BoxList[i].Weapon = data[40 + i];
                BoxList[i].Frame = data[50 + i];
                BoxList[i].Shield = data[60 + i];
                BoxList[i].Unit = data[70 + i];
                BoxList[i].Tool = data[80 + i];
                BoxList[i].Meseta = data[90 + i];
                BoxList[i].Nothing = data[100 + i];
            }
        }

        public byte[] Get()
        {
            // 40 meseta bytes plus 7 × 10 weight bytes.
            byte[] myBuff = new byte[110];

            for (int i = 0; i < 10; i++)
            {
                // GetBytes on a ushort yields two bytes and both are copied, after the value
                // passes through SwapEndian as in Set.
                Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(BoxList[i].MinMeseta)), 0, myBuff, (i * 4), 2);
                Array.Copy(BitConverter.GetBytes(Utils.EditorHelpers.SwapEndian(BoxList[i].MaxMeseta)), 0, myBuff, (i * 4) + 2, 2);
                myBuff[40 + i] = BoxList[i].Weapon;
                myBuff[50 + i] = BoxList[i].Frame;
                myBuff[60 + i] = BoxList[i].Shield;
                myBuff[70 + i] = BoxList[i].Unit;
                myBuff[80 + i] = BoxList[i].Tool;
                myBuff[90 + i] = BoxList[i].Meseta;
                myBuff[100 + i] = BoxList[i].Nothing;
            }

            return myBuff;
        }
    }
}
