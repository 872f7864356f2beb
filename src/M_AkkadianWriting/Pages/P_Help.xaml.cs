/*
 * Fills a picker with help topics from '#'-separated resource text, then binds the chosen topic's
 * text and image to a view, keeping the choice in a static index so it survives between page
 * visits.
 */
namespace M_AkkadianWriting
{
	public partial class P_Help : ContentPage
	{
		/// <summary>
		/// Static, so the last topic chosen is shared by every instance of the page and restored in
		/// OnAppearing.
		/// </summary>
		public static int _idx = 0;

		public P_Help()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.FlowDirection = App.SetFlowDirection();
			base.OnAppearing();

			string[] helpItems = App.GetResxText("helpItems").Split('#');

			Pkr_HelpItems.ItemsSource = helpItems;
			Pkr_HelpItems.SelectedIndex = _idx; 
		}

		void Pkr_HelpItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A SelectedIndex of -1 means nothing is selected, so there is no topic resource to
			// read.
			if (Pkr_HelpItems.SelectedIndex < 0) return;

			// The resource key comes from the index, so index 2 reads "helpItem2", which is split
			// on '#' into text and then image.
			string[] helpItem = App.GetResxText("helpItem" + Pkr_HelpItems.SelectedIndex).Split('#');
			SView_HelpData.BindingContext = new { text = helpItem[0], image = helpItem[1] };
			_idx = Pkr_HelpItems.SelectedIndex;
		}
	}
}
