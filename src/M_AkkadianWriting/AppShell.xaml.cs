/*
 * Code-behind for the app's Shell, which builds its XAML-defined layout when constructed.
 */
using banditoth.MAUI.Multilanguage;

namespace M_AkkadianWriting
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
        }

        private void Shell_Appearing(object sender, EventArgs e)
        {
        }
    }
}
