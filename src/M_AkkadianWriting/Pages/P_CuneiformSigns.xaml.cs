/*
 * Builds a line of cuneiform signs from a searchable list and keeps a matching line of bracketed
 * sign names beside it. OnAppearing shows the full App._cuneiSigns list and clears the filter, and
 * the search handler narrows the list. Each selection appends one sign and its [name]. Backspace,
 * space and erase change both lines together, and copy puts both lines on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace M_AkkadianWriting;

public partial class P_CuneiformSigns : ContentPage
{
	public P_CuneiformSigns()
	{
		InitializeComponent();
	}
	protected override void OnAppearing()
	{
		base.OnAppearing();
		LV_Cuneiform.ItemsSource = App._cuneiSigns;  // ganze Liste
		SBr_filter.Text = "";
		FlowDirection = App.SetFlowDirection();
	}

	//--------------------------------------------

	private void SBr_filter_TextChanged(object sender, TextChangedEventArgs e)
	{
		string _filter = (sender as SearchBar).Text;

		if (string.IsNullOrEmpty(_filter))
			LV_Cuneiform.ItemsSource = App._cuneiSigns;
		else
		{
			// The filter is stripped the same way as the fields it is compared with, so input
			// without accents still matches accented names.
			_filter = XMethoden.RemoveDiacritics(_filter);  // entferne umlaute -Destructive Unicode Normalization

			// Prefix matches on name or nameAr come first; erg2 also holds them, plus substring
			// matches that can include the meaning in the current language.
			var erg1 = App._cuneiSigns.Where(w => XMethoden.RemoveDiacritics(w.name).StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase) ||
					    				 		 XMethoden.RemoveDiacritics(w.nameAr).StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase)).ToList();
			var erg2 = App._cuneiSigns.Where(w => XMethoden.RemoveDiacritics(w.name).Contains(_filter, StringComparison.InvariantCultureIgnoreCase) ||
							     				 XMethoden.RemoveDiacritics(w.nameAr).Contains(_filter, StringComparison.InvariantCultureIgnoreCase) ||
							     				 XMethoden.RemoveDiacritics(GetLocalized(w)).Contains(_filter, StringComparison.InvariantCultureIgnoreCase)).ToList();
			erg1.AddRange(erg2);

			// Distinct keeps the first occurrence, so prefix hits stay ahead of plain substring
			// hits.
			List<CuneiSign> erg = new List<CuneiSign>(erg1.Distinct());	// duplikate entfernen
			LV_Cuneiform.ItemsSource = erg;

		}
	}

//--------------------------------------------

	private string GetLocalized(CuneiSign w)
	{
		// Any language other than ar or de falls back to English.
		if (App._mySettings.sprache == "ar")
			return w.meaningAr;
		else if (App._mySettings.sprache == "de")
			return w.meaningDe;
		else
			return w.meaningEn;
	}

	//-------------------------------------------- 
		
	private void LV_Cuneiform_ItemSelected(object sender, SelectedItemChangedEventArgs e)
	{
		ListView lv = (sender as ListView);
		if (lv.SelectedItem == null)  return;

        string name = (lv.SelectedItem as CuneiSign).name;

        Lbl_input.Text += (lv.SelectedItem as CuneiSign).cuneiform;
		Lbl_latein.Text += "[" + name + "]";
		// Clearing lets the same sign be picked again; the resulting null selection is ignored by
		// the check above.
		lv.SelectedItem = null; // selection leeren

    }

    //--------------------------------------------

    async private void Btn_backspace_Clicked(object sender, EventArgs e)
    {
		// Fewer than two characters cannot hold a whole sign, so only a hint is shown.
		if (string.IsNullOrEmpty(Lbl_input.Text) || Lbl_input.Text.Length < 2)
		{
			await DisplayAlert("", App.GetResxText("deleteCharHint"), App.GetResxText("ok"));
		}
		else
		{   // unicode ist zweizeichenig, daher 2 Zeichen löschen
			// Removes one entry from each line, so a space from Btn_space_Clicked (two spaces plus
			// "[]") is undone the same way.
			Lbl_input.Text  = Lbl_input.Text.Remove(Lbl_input.Text.Length - 2, 2);
            Lbl_latein.Text = Lbl_latein.Text.Remove(Lbl_latein.Text.LastIndexOf("["));
        }
	}

	private void Btn_eraseScreen_Clicked(object sender, EventArgs e)
	{
		Lbl_latein.Text = Lbl_input.Text = "";
	}

	private void Btn_space_Clicked(object sender, EventArgs e)
	{
		Lbl_input.Text  += "  ";
		Lbl_latein.Text += "[]";
	}

	//--------------------------------------------

	async private void Btn_Help_Clicked(object sender, EventArgs e)
    {
		// The toolbar item's ClassId holds the help index that P_Help reads.
		P_Help._idx = Convert.ToInt32((sender as ToolbarItem).ClassId);
		await Shell.Current.GoToAsync("///Help");
    }

	//--------------------------------------------

	async private void Btn_Copy_Clicked(object sender, EventArgs e)
    {
		if (!string.IsNullOrEmpty(Lbl_input.Text))
		{
			await Clipboard.SetTextAsync(Lbl_input.Text + "\n\n" + Lbl_latein.Text);
			await DisplayAlert("", App.GetResxText("copied"), App.GetResxText("ok"));
		}
		else
		{
			await DisplayAlert("", App.GetResxText("noData"), App.GetResxText("ok"));
		}
	}

}
