/*
 * Lets the user find cuneiform signs by counting their wedge types, then build a text from the
 * signs found. Each of five pickers holds a wedge count. Any picker change filters App._cuneiSigns
 * so only signs matching every picker are listed, and their number is shown. Tapping a listed sign
 * appends its glyph to one label and its bracketed name to another, and backspace, share and copy
 * work on those two labels.
 */
using System.Text.Json;

namespace M_AkkadianWriting;

public partial class P_Decipher : ContentPage
{
public P_Decipher()
{
InitializeComponent();
}

protected override void OnAppearing()
{
base.OnAppearing();

// In each picker, index equals the count for 0 to 6, index 7 means more than six, and index 8
// means any count.
Cbox_Dish.ItemsSource = new List<string>()
{
"0 𒁹","1 𒁹","2 𒁹","3 𒁹","4 𒁹","5 𒁹","6 𒁹",">6 𒁹","* 𒁹"
};
Cbox_Ash.ItemsSource = new List<string>()
{
"0 𒀸","1 𒀸","2 𒀸","3 𒀸","4 𒀸","5 𒀸","6 𒀸",">6 𒀸","* 𒀸"
};
Cbox_TenuUp.ItemsSource = new List<string>()
{
"0 𒀺","1 𒀺","2 𒀺","3 𒀺","4 𒀺","5 𒀺","6 𒀺",">6 𒀺","* 𒀺"
};
Cbox_TenuDn.ItemsSource = new List<string>()
{
"0 𒀹","1 𒀹","2 𒀹","3 𒀹","4 𒀹","5 𒀹","6 𒀹",">6 𒀹","* 𒀹"
};
Cbox_Winkelhaken.ItemsSource = new List<string>()
{
"0 𒌋","1 𒌋","2 𒌋","3 𒌋","4 𒌋","5 𒌋","6 𒌋",">6 𒌋","* 𒌋"
};
}

void Picker_SelectedIndexChanged(object sender, EventArgs e)
{
// The query is lazy, so the list and Count() each run the filter separately.
var cuneis = App._cuneiSigns
    .Where(c => CheckMatch(Cbox_Dish, c.sDish))
    .Where(c => CheckMatch(Cbox_Ash, c.sAsh))
    .Where(c => CheckMatch(Cbox_TenuUp, c.sTenuUp))
    .Where(c => CheckMatch(Cbox_TenuDn, c.sTenuDn))
    .Where(c => CheckMatch(Cbox_Winkelhaken, c.sU));

LV_Cuneiform.ItemsSource = cuneis;
Lbl_Anzahl.Text = cuneis.Count().ToString();
}

bool CheckMatch(Picker wedge, int anzIst)
{
int anzWant = wedge.SelectedIndex;
// Index -1 means the picker has no selection yet, and like index 8 it does not restrict the
// result.
if (anzWant == 8) return true; // "Kein Kriterium"
if (anzWant == -1) return true;

// With index 7, a sign with 9 wedges passes because 9 >= 7.
if (anzWant == 7 & anzIst >= anzWant) return true; // "größer als 6"
if (anzIst == anzWant) return true;
return false;
}

void Btn_all_Zero_Clicked(object sender, EventArgs e)
{
InitPkrs(0);
}

void InitPkrs(int val)
{
Cbox_Ash.SelectedIndex = val;
Cbox_Dish.SelectedIndex = val;
Cbox_TenuUp.SelectedIndex = val;
Cbox_TenuDn.SelectedIndex = val;
Cbox_Winkelhaken.SelectedIndex = val;
}

void Btn_all_Star_Clicked(object sender, EventArgs e)
{
// Count - 1 is 8, the "any" entry, so every sign matches.
InitPkrs(Cbox_Ash.ItemsSource.Count - 1);
}

void LV_Cuneiform_ItemSelected(object sender, SelectedItemChangedEventArgs e)
{
ListView lv = sender as ListView;
// Clearing the selection at the end raises this handler again with no item, and this return ends
// that call.
if (lv.SelectedItem == null) return;
var sel = (CuneiSign)lv.SelectedItem;
if (sel != null)
{
Lbl_input.Text += sel.cuneiform;
Lbl_latein.Text += "[" + sel.name + "]";
}
lv.SelectedItem = null; //* deselect ListView
}

async void Btn_backspace_Clicked(object sender, EventArgs e)
{
if (string.IsNullOrEmpty(Lbl_input.Text) || Lbl_input.Text.Length < 2)
await DisplayAlert(App.GetResxText("warning"), App.GetResxText("deleteCharHint") ?? "", App.GetResxText("ok"), App.SetFlowDirection());
else
{
// Two UTF-16 chars are one surrogate-pair sign such as 𒁹, and the name text is cut back to its
// last "[".
Lbl_input.Text = Lbl_input.Text.Remove(Lbl_input.Text.Length - 2, 2);
Lbl_latein.Text = Lbl_latein.Text.Remove(Lbl_latein.Text.LastIndexOf("["));
}
}

async void Btn_share_Clicked(object sender, EventArgs e)
{
ShareTextRequest request = new ShareTextRequest
{
Text = Lbl_input.Text + "\n\n" + Lbl_latein.Text + "\n\n" + App.GetResxText("shareHint"),
Title = "Cuneiform - Keilschrift - نص بالكتابة المسمارية",
Subject = "Cuneiform - Keilschrift - نص بالكتابة المسمارية"
};
await Share.RequestAsync(request);
}

async void Btn_Help_Clicked(object sender, EventArgs e)
{
// The toolbar item's ClassId holds the help topic number that P_Help reads.
P_Help._idx = Convert.ToInt32((sender as ToolbarItem)!.ClassId);
await Shell.Current.GoToAsync("///Help");
}

async void Btn_Copy_Clicked(object sender, EventArgs e)
{
if (!string.IsNullOrEmpty(Lbl_input.Text))
{
await Clipboard.SetTextAsync(Lbl_input.Text + "\n\n" + Lbl_latein.Text);
await DisplayAlert("", App.GetResxText("copied"), App.GetResxText("ok"));
}
else
await DisplayAlert("", App.GetResxText("noData"), App.GetResxText("ok"));
}
}
