/*
 * Holds user settings for language, keyboard, start page, first launch and two current indices.
 * Only the language raises a change notification, so bindings refresh on a language switch but not
 * when the other values change.
 */
using System.ComponentModel;

namespace M_AkkadianWriting
{
    public class AppSettings : INotifyPropertyChanged
    {
        private string p_sprache;
        public string sprache
        {
            get { return p_sprache; }
            set
            {
                p_sprache = value;
                OnPropertyChanged("sprache");
            }
        }
        public string keyboard { get; set; }
        public string startPage { get; set; }
        public bool firstStart { get; set; }

        public int aktRubrik { get; set; }
        public int aktBild { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string property = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
