/*
 * About page that sets its flow direction from the app and shows the version and build number each
 * time it appears.
 */
namespace M_AkkadianWriting;

public partial class P_About : ContentPage
{
    public P_About()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        this.FlowDirection = App.SetFlowDirection();

        Lbl_Version.Text =
            AppInfo.Current.VersionString + " (" + AppInfo.Current.BuildString + ")";
        base.OnAppearing();
    }

    private void Btn_navigate_Clicked(object sender, EventArgs e)
    {
    }
}
