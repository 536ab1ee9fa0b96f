/*
 * Holds one area's box settings for binding: a meseta range as two 16-bit values, seven byte
 * weights and their sum. Each weight setter stores its value, raises its notification and calls
 * SetTotal, which recomputes Total from all seven weights. Area, MinMeseta and MaxMeseta only
 * notify, and nothing checks that MinMeseta is at most MaxMeseta.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Box
{
    public class Box : ViewModelBase
    {
        String area;
        UInt16 _minMeseta;
        UInt16 _maxMeseta;
        Byte _weapon;
        Byte _frame;
        Byte _shield;
        Byte _unit;
        Byte _tool;
        Byte _meseta;
        Byte _nothing;

        /// <summary>
        /// An int, so the sum of seven bytes, at most 7 × 255 = 1785, fits without overflow.
        /// </summary>
        int _total;

        public string Area
        {
            get { return area; }
            set { area = value; OnPropertyChanged("Area"); }
        }

        public ushort MinMeseta
        {
            get { return _minMeseta; }
            set { _minMeseta = value; OnPropertyChanged("MinMeseta"); }
        }

        public ushort MaxMeseta
        {
            get { return _maxMeseta; }
            set { _maxMeseta = value; OnPropertyChanged("MaxMeseta"); }
        }

        public byte Weapon
        {
            get { return _weapon; }
            set { _weapon = value; OnPropertyChanged("Weapon"); SetTotal(); }
        }

        public byte Frame
        {
            get { return _frame; }
            set { _frame = value; OnPropertyChanged("Frame"); SetTotal(); }
        }

        public byte Shield
        {
            get { return _shield; }
            set { _shield = value; OnPropertyChanged("Shield"); SetTotal(); }
        }

        public byte Unit
        {
            get { return _unit; }
            set { _unit = value; OnPropertyChanged("Unit"); SetTotal(); }
        }

        public byte Tool
        {
            get { return _tool; }
            set { _tool = value; OnPropertyChanged("Tool"); SetTotal(); }
        }

        public byte Meseta
        {
            get { return _meseta; }
            set { _meseta = value; OnPropertyChanged("Meseta"); SetTotal(); }
        }

        public byte Nothing
        {
            get { return _nothing; }
            set { _nothing = value; OnPropertyChanged("Nothing"); SetTotal(); }
        }

        public int Total
        {
            get { return _total; }
            set { _total = value; OnPropertyChanged("Total"); }
        }

        //* methods

        void SetTotal()
        {
            // Each byte is promoted to int before adding; for example weights 30, 10, 10, 10, 20,
            // 15 and 5 give a Total of 100.
            Total = Weapon + Frame + Shield + Unit + Tool + Meseta + Nothing;
        }
    }
}
