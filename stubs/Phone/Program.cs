// Stand-in for an Android phone: starts AkkadianWriting as Android does, then takes a user's input from standard input,
// a line each, and prints the screen after each line. See README.md for the commands.
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Android.Runtime;
using M_AkkadianWriting;

namespace Phone;

static class Program
{
    static int Main()
    {
        Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
        var ui = new UiThread();
        SynchronizationContext.SetSynchronizationContext(ui);
        var phone = new Screen();
        Page.Ask = phone.Ask;
        try
        {
            new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
            // OnCreate is protected, so it is called through reflection, and Call rethrows the
            // inner exception with its stack trace, so a crash shows the app's own exception
            // rather than a TargetInvocationException.
            Call(new MainActivity(), "OnCreate", [null]);
            var shell = (Shell)Application.Current!.MainPage!;
            shell.SendAppearing();
            shell.GoToAsync("///" + shell.Contents.First().Route);
            ui.Drain();
            phone.Print();
            while (Console.ReadLine() is { } line)
            {
                Console.WriteLine($"> {line}");
                phone.Run(line.Trim());
                ui.Drain();
                phone.Print();
            }
            // At end of input an open alert is answered with its last button, and the posted work
            // is drained, so the code awaiting that alert runs before exit.
            phone.Cancel();
            ui.Drain();
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine($"CRASH {e}");
            return 1;
        }
    }

    static void Call(object target, string method, object?[] arguments)
    {
        try
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(target, arguments);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Throw(e.InnerException!);
        }
    }
}

// The app's one UI thread: what an await hands back to it runs after the tap that started it.
sealed class UiThread : SynchronizationContext
{
    readonly Queue<(SendOrPostCallback Callback, object? State)> queue = new();

    /// <summary>
    /// Posted callbacks wait here until Drain runs them on the main thread, unlike the base
    /// SynchronizationContext, which queues them to the thread pool, so an await's continuation
    /// runs only after the input line that started it.
    /// </summary>
    public override void Post(SendOrPostCallback d, object? state)
    {
        lock (queue)
            queue.Enqueue((d, state));
    }

    public override void Send(SendOrPostCallback d, object? state) => d(state);

    /// <summary>
    /// Drain keeps going until the queue is empty, so callbacks posted while it runs are run too;
    /// the lock is released before each callback so that the callback can post again.
    /// </summary>
    public void Drain()
    {
        while (true)
        {
            (SendOrPostCallback Callback, object? State) next;
            lock (queue)
                if (!queue.TryDequeue(out next))
                    return;
            next.Callback(next.State);
        }
    }
}

sealed class Screen
{
    (string[] Buttons, TaskCompletionSource<string> Answer)? question;

    static Shell Shell => Shell.Current!;
    static Page Page => Shell.CurrentPage!;

    // An alert with one button is only shown; one with choices waits for the next input line.
    public Task<string> Ask(string? title, string? message, string[] buttons)
    {
        Console.WriteLine($"ALERT {title}: {message}");
        if (buttons.Length == 1)
        {
            Console.WriteLine($"  [{buttons[0]}]");
            return Task.FromResult(buttons[0]);
        }
        for (int i = 0; i < buttons.Length; i++)
            Console.WriteLine($"  {i + 1}) {buttons[i]}");
        question = (buttons, new TaskCompletionSource<string>());
        return question.Value.Answer.Task;
    }

    public void Cancel() => Answer(question?.Buttons[^1]);

    // `back` closes the open alert with no choice, and the app is handed null.
    void Answer(string? choice)
    {
        if (question is not { } open)
            return;
        question = null;
        // Input "2" picks the second button, a button's own text picks that button, "back" gives
        // null, and anything else falls back to the last button.
        open.Answer.SetResult(choice == "back" ? null
            : int.TryParse(choice, out int n) && n >= 1 && n <= open.Buttons.Length
            ? open.Buttons[n - 1]
            : open.Buttons.FirstOrDefault(b => b == choice) ?? open.Buttons[^1]);
    }

    public void Run(string line)
    {
        if (question != null)
        {
            Answer(line);
            return;
        }
        var words = line.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "tap":
                Tap(argument);
                break;
            case "pick":
                var pick = argument.Split(' ');
                if (Page.FindByName(pick[0]) is Picker picker)
                    picker.SelectedIndex = int.Parse(pick[1]);
                else
                    Console.WriteLine($"no picker {pick[0]}");
                break;
            case "select":
                var list = Views(Page).OfType<ListView>().First();
                if (list.ItemsSource?.Cast<object>().ElementAtOrDefault(int.Parse(argument)) is { } row)
                    list.SelectedItem = row;
                else
                    Console.WriteLine($"no row {argument}");
                break;
            case "type":
                var type = argument.Split(' ', 2);
                if (Page.FindByName(type[0]) is SearchBar searchBar)
                    searchBar.Text = type.Length > 1 ? type[1] : "";
                else
                    Console.WriteLine($"no search bar {type[0]}");
                break;
            case "menu" when argument == "":
                foreach (var content in Shell.Contents)
                    Console.WriteLine($"menu {content.Route}: {content.Title}");
                break;
            case "menu":
                Shell.GoToAsync("///" + argument);
                break;
            case "back":
                Shell.PopAsync();
                break;
            case "sleep":
                Application.Current!.SendSleep();
                break;
            case "resume":
                Application.Current!.SendResume();
                break;
            default:
                Console.WriteLine($"unknown input: {line}");
                break;
        }
    }

    // "TEXT", or "NAME/TEXT" to look only inside the element named NAME.
    void Tap(string text)
    {
        int slash = text.IndexOf('/');
        Element inside = Page;
        if (slash > 0 && Page.FindByName(text[..slash]) is Element named)
        {
            inside = named;
            text = text[(slash + 1)..];
        }
        IEnumerable<Element> tappable = inside == Page ? [.. Page.ToolbarItems, .. Views(Page)] : Views(inside);
        switch (tappable.FirstOrDefault(e => e.StyleId == text || e is Button { Text: var t } && t == text
                                             || e is ToolbarItem { Text: var u } && u == text))
        {
            case Button button: button.SendClicked(); break;
            case ImageButton imageButton: imageButton.SendClicked(); break;
            case ToolbarItem item: item.SendClicked(); break;
            default: Console.WriteLine($"no button {text}"); break;
        }
    }

    static IEnumerable<Element> Views(BindableObject element)
    {
        foreach (var child in element.LogicalChildren.OfType<Element>())
        {
            yield return child;
            foreach (var inner in Views(child))
                yield return inner;
        }
    }

    static string? TextOf(Label label) => label.Text ?? (label.FormattedText == null ? null : string.Concat(label.FormattedText.Spans.Select(s => s.Text)));

    public void Print()
    {
        if (question != null)
            return;
        var page = Page;
        Console.WriteLine($"== {page.Title} =={(page.FlowDirection == FlowDirection.RightToLeft ? " (right to left)" : "")}");
        if (page.ToolbarItems.Count > 0)
            Console.WriteLine("toolbar: " + string.Join(" ", page.ToolbarItems.Select(t => $"[{t.Text}]")));
        var buttons = new List<string>();   // the buttons of one layout, shown on one line
        Element? layout = null;
        void Buttons(Element button, string text)
        {
            if (button.Parent != layout)
                Line(null);
            layout = button.Parent;
            buttons.Add($"[{text}]");
        }
        void Line(string? text)
        {
            if (buttons.Count > 0)
                Console.WriteLine(string.Join(" ", buttons));
            buttons.Clear();
            layout = null;
            if (text != null)
                Console.WriteLine(text);
        }
        foreach (var view in Views(page))
            switch (view)
            {
                case Label label when !string.IsNullOrEmpty(TextOf(label)):
                    Line(TextOf(label)!);
                    break;
                case Button button:
                    Buttons(button, button.Text!);
                    break;
                case ImageButton imageButton:
                    Buttons(imageButton, imageButton.StyleId!);
                    break;
                case Picker picker:
                    Line($"{picker.StyleId}: {picker.SelectedItem ?? "-"}");
                    break;
                case SearchBar searchBar:
                    Line($"{searchBar.StyleId}: {searchBar.Text}");
                    break;
                case ListView list:
                    int row = 0;
                    foreach (var item in list.ItemsSource ?? Array.Empty<object>())
                    {
                        var cell = (ViewCell)list.ItemTemplate!.CreateContent();
                        cell.BindingContext = item;
                        Line($"{row++}. " + string.Join(" | ", Views(cell).OfType<Label>().Select(TextOf).Where(t => !string.IsNullOrEmpty(t))));
                    }
                    break;
            }
        Line("");
    }
}
