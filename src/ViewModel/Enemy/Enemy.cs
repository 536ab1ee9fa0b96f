/*
 * Holds one enemy row for binding: its index and name, a byte DAR value, a 16-bit meseta range and
 * a signed Drop byte. Every setter stores its value and raises a notification under the property's
 * name; no value is checked or derived.
 */
using mvvm;
using System;
using System.Windows;

namespace ItemPT_Editor.ViewModel.Enemy
{
    public class Enemy : ViewModelBase
    {
        int _index;
        String _name;
        Byte _DAR;
        UInt16 _minMeseta;
        UInt16 _maxMeseta;
        /// <summary>
        /// Signed, so EnemyVM's cast shows a raw byte of 200 as −56.
        /// </summary>
        sbyte _drop;

        public int Index
        {
            get { return _index; }
            set { _index = value; OnPropertyChanged("Index"); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        public byte DAR
        {
            get { return _DAR; }
            set { _DAR = value; OnPropertyChanged("DAR"); }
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

        public sbyte Drop
        {
            get { return _drop; }
            set { _drop = value; OnPropertyChanged("Drop"); }
        }
    }
}
