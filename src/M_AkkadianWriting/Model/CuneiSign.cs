using System.ComponentModel;

namespace M_AkkadianWriting
{

    /// <summary>
    /// Describes one cuneiform sign: its names, meanings in Arabic, German and English, the glyph
    /// text, five integer fields, logogram and syllable text, key fields, notes, examples, category
    /// and id.
    /// </summary>
    public class CuneiSign : INotifyPropertyChanged
    {
        public string name { get; set; } 
        public string nameAr { get; set; } 
        public string meaningAr { get; set; } 
        public string meaningDe { get; set; }
        public string meaningEn { get; set; }
        public string cuneiform { get; set; } 

        public int languageSet { get; set; } 
        public int sDish { get; set; } 
        public int sAsh { get; set; } 
        public int sTenuUp { get; set; }
        public int sTenuDn { get; set; }
        public int sU { get; set; }

        public string logogram { get; set; } 
        public string syllable { get; set; } 

        public string keyLt { get; set; }
        public string keyAr { get; set; }
        public string latein { get; set; }

        public string hinweis { get; set; } 
        public string beispiele { get; set; } 
        public string kategorie { get; set; } 
        public string id { get; set; } 

        private bool p_isSelected;

        public bool isSelected
        {
            get { return p_isSelected; }
            set
            {
                p_isSelected = value;
                // Only isSelected raises PropertyChanged, so a bound view can restyle an item when
                // its selection changes, while edits to other fields stay unseen by bindings.
                OnPropertyChanged("isSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string property = null)
        {
            // Copying the handler to a local first means a concurrent unsubscribe cannot null it
            // between the check and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// Returns a shallow copy typed as object, so callers must cast it. All fields are strings,
        /// ints and a bool, so the copy shares no mutable data, but it does keep the current
        /// PropertyChanged subscribers.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }

}
