/*
 * Represents one row of the tool table: a display name and ten unsigned 16-bit values, one per
 * area index 0 to 9. Every area setter raises its change notification and then passes its index to
 * the owning ToolVM's UpdateTotal. As a result, the owner hears about each edit of that column.
 */
namespace ItemPT_Editor.ViewModel.Tool {
    public class Tool : mvvm.ViewModelBase {
        ToolVM tvm;

        /// <summary>
        /// Name has no effect on totals; only the area setters notify the owner.
        /// </summary>
        string name;

        ushort area00;
        ushort area01;
        ushort area02;
        ushort area03;
        ushort area04;
        ushort area05;
        ushort area06;
        ushort area07;
        ushort area08;
        ushort area09;

        public string Name {
            get { return name; }
            set {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Area00 through Area09 all follow one pattern: set the field, notify, then call
        /// UpdateTotal with the matching index, so Area03 reports 3.
        /// </summary>
        public ushort Area00 {
            get { return area00; }
            set {
                area00 = value;
                OnPropertyChanged("Area00");
                // The field is assigned before UpdateTotal, so the new value is already in place
                // when the owner reacts.
                UpdateTotal(0);
            }
        }
        public ushort Area01 {
            get { return area01; }
            set {
                area01 = value;
                OnPropertyChanged("Area01");
                UpdateTotal(1);
            }
        }
        public ushort Area02 {
            get { return area02; }
            set {
                area02 = value;
                OnPropertyChanged("Area02");
                UpdateTotal(2);
            }
        }
        public ushort Area03 {
            get { return area03; }
            set {
                area03 = value;
                OnPropertyChanged("Area03");
                UpdateTotal(3);
            }
        }
        public ushort Area04 {
            get { return area04; }
            set {
                area04 = value;
                OnPropertyChanged("Area04");
                UpdateTotal(4);
            }
        }
        public ushort Area05 {
            get { return area05; }
            set {
                area05 = value;
                OnPropertyChanged("Area05");
                UpdateTotal(5);
            }
        }
        public ushort Area06 {
            get { return area06; }
            set {
                area06 = value;
                OnPropertyChanged("Area06");
                UpdateTotal(6);
            }
        }
        public ushort Area07 {
            get { return area07; }
            set {
                area07 = value;
                OnPropertyChanged("Area07");
                UpdateTotal(7);
            }
        }
        public ushort Area08 {
            get { return area08; }
            set {
                area08 = value;
                OnPropertyChanged("Area08");
                UpdateTotal(8);
            }
        }
        public ushort Area09 {
            get { return area09; }
            set {
                area09 = value;
                OnPropertyChanged("Area09");
                UpdateTotal(9);
            }
        }

        /// <summary>
        /// tvm must not be null, because every area setter calls through it.
        /// </summary>
        public Tool(ToolVM tvm) {
            this.tvm = tvm;
        }

        /// <summary>
        /// Only forwards the area index; any totaling is done by ToolVM.
        /// </summary>
        public void UpdateTotal(int area) {
            tvm.UpdateTotal(area);
        }
    }
}
