// Stand-in for .NET MAUI's pages, application and Shell navigation (Microsoft.Maui.Controls), as a phone shows them.
namespace Microsoft.Maui.Controls;

public interface INavigation
{
    Task PushAsync(Page page);
    Task<Page?> PopAsync();
}

public class Page : VisualElement
{
    // Shows a dialog with its buttons and gives the one chosen; set by the phone that shows the app.
    internal static Func<string?, string?, string[], Task<string>> Ask = (_, _, buttons) => Task.FromResult(buttons[^1]);

    public Page() => ToolbarItems = new ElementCollection<ToolbarItem>(this);

    public string? Title { get; set; }

    public IList<ToolbarItem> ToolbarItems { get; }

    /// <summary>
    /// Navigation goes to the current Shell, so it is null when the main page is not a Shell,
    /// whereas in MAUI every page has navigation of its own.
    /// </summary>
    public INavigation Navigation => Shell.Current!;

    public event EventHandler? Appearing;

    protected virtual void OnAppearing() { }

    internal void SendAppearing()
    {
        OnAppearing();
        Appearing?.Invoke(this, EventArgs.Empty);
    }

    public Task DisplayAlert(string title, string message, string cancel)
        => Ask(title, message, [cancel]);

    public Task DisplayAlert(string title, string message, string cancel, FlowDirection flowDirection)
        => Ask(title, message, [cancel]);

    public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel, FlowDirection flowDirection)
        => await Ask(title, message, [accept, cancel]) == accept;

    public Task<string> DisplayActionSheet(string title, string cancel, string? destruction, FlowDirection flowDirection, params string[] buttons)
        => Ask(title, null, buttons.Append(destruction).Append(cancel).OfType<string>().ToArray());
}

[ContentProperty(nameof(Content))]
public class ContentPage : Page
{
    View? content;

    public View? Content
    {
        get => content;
        set => content = Adopt(value);
    }

    internal override IEnumerable<BindableObject> LogicalChildren => content == null ? [] : [content];
}

public class Application : Element
{
    ResourceDictionary? resources;

    public Application() => Current = this;

    public static Application? Current { get; set; }

    public Page? MainPage { get; set; }

    public ResourceDictionary Resources
    {
        get => resources ??= new ResourceDictionary();
        set => resources = value;
    }

    protected virtual void OnSleep() { }

    protected virtual void OnResume() { }

    internal void SendSleep() => OnSleep();

    internal void SendResume() => OnResume();
}

public class ShellContent : Element
{
    Page? page;

    public string? Title { get; set; }
    public string? Route { get; set; }
    public DataTemplate? ContentTemplate { get; set; }

    internal Page Page => page ??= (Page)ContentTemplate!.CreateContent();   // made once, then kept
}

[ContentProperty(nameof(Items))]
public class FlyoutItem : Element
{
    public FlyoutItem() => Items = new ElementCollection<ShellContent>(this);

    public string? Title { get; set; }

    public IList<ShellContent> Items { get; }
}

// Shows one ShellContent's page at a time, with the pages pushed on top of it.
[ContentProperty(nameof(Items))]
public class Shell : Page, INavigation
{
    ShellContent? shown;
    readonly Stack<Page> pushed = new();

    public Shell() => Items = new ElementCollection<Element>(this);

    public static Shell? Current => Application.Current?.MainPage as Shell;

    public IList<Element> Items { get; }

    internal IEnumerable<ShellContent> Contents
        => Items.SelectMany(item => item is FlyoutItem flyout ? flyout.Items : [(ShellContent)item]);

    internal Page? CurrentPage => pushed.Count > 0 ? pushed.Peek() : shown?.Page;

    public Task GoToAsync(string state)
    {
        // Only absolute routes of the form ///route are found here, while MAUI also takes relative
        // routes and query strings.
        var content = Contents.FirstOrDefault(c => "///" + c.Route == state)
            ?? throw new ArgumentException($"unable to figure out route for: {state}", nameof(state));
        if (pushed.Count > 0 || content != shown)
            Show(() =>
            {
                pushed.Clear();
                shown = content;
            });
        return Task.CompletedTask;
    }

    public Task PushAsync(Page page)
    {
        Show(() => pushed.Push(page));
        return Task.CompletedTask;
    }

    public Task<Page?> PopAsync()
    {
        Page? page = pushed.Count > 0 ? pushed.Peek() : null;
        if (page != null)
            Show(() => pushed.Pop());
        return Task.FromResult(page);
    }

    void Show(Action change)
    {
        change();
        CurrentPage!.SendAppearing();
    }
}
