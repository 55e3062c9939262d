/*
 * Holds one list row as bindable state. Each public property stores into its backing field through
 * Set, which assigns the value and raises PropertyChanged with the property's name only when the
 * value differs, so bindings refresh and an equal value raises nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace wminolix
{
    /// <summary>
    /// One row of ListView1: its name, a check per column and whether that column's checkbox is
    /// shown. Read_Set changes the checks after the list is shown, so every member raises
    /// PropertyChanged.
    /// </summary>
    public class ListViewItems : INotifyPropertyChanged
    {
        private string _items0;
        private bool _items_setup;
        private bool _items_chikuseki;
        private bool _items_konshu;
        private bool _items_sokuho;
        private bool _items_jikeiretsu;
        /// <summary>
        /// All five checkboxes start Visible, and a column hides its box only when its Visibility
        /// property is set to something else.
        /// </summary>
        private Visibility _items_setup_Visibility = Visibility.Visible;
        private Visibility _items_chikuseki_Visibility = Visibility.Visible;
        private Visibility _items_konshu_Visibility = Visibility.Visible;
        private Visibility _items_sokuho_Visibility = Visibility.Visible;
        private Visibility _items_jikeiretsu_Visibility = Visibility.Visible;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set is called with two arguments, and CallerMemberName fills in the name, such as items0
        /// here, which is the name a binding listens for.
        /// </summary>
        public string items0 { get { return _items0; } set { Set(ref _items0, value); } }
        public bool items_setup { get { return _items_setup; } set { Set(ref _items_setup, value); } }
        public bool items_chikuseki { get { return _items_chikuseki; } set { Set(ref _items_chikuseki, value); } }
        public bool items_konshu { get { return _items_konshu; } set { Set(ref _items_konshu, value); } }
        public bool items_sokuho { get { return _items_sokuho; } set { Set(ref _items_sokuho, value); } }
        public bool items_jikeiretsu { get { return _items_jikeiretsu; } set { Set(ref _items_jikeiretsu, value); } }
        public Visibility Items_setup_Visibility { get { return _items_setup_Visibility; } set { Set(ref _items_setup_Visibility, value); } }
        public Visibility Items_chikuseki_Visibility { get { return _items_chikuseki_Visibility; } set { Set(ref _items_chikuseki_Visibility, value); } }
        public Visibility Items_konshu_Visibility { get { return _items_konshu_Visibility; } set { Set(ref _items_konshu_Visibility, value); } }
        public Visibility Items_sokuho_Visibility { get { return _items_sokuho_Visibility; } set { Set(ref _items_sokuho_Visibility, value); } }
        public Visibility Items_jikeiretsu_Visibility { get { return _items_jikeiretsu_Visibility; } set { Set(ref _items_jikeiretsu_Visibility, value); } }

        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            // EqualityComparer<T>.Default compares bools and Visibility by value and strings by
            // content, so assigning the same text again, or null over null, changes nothing and
            // raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            // The field is assigned before the event, so a handler that reads the property sees
            // the new value.
            field = value;
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot leave a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
