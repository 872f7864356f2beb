// Stand-in for .NET MAUI's elements and views (Microsoft.Maui.Controls), with the members that AkkadianWriting and its XAML use.
using System.Collections;
using System.Collections.ObjectModel;

namespace Microsoft.Maui
{
    public enum FlowDirection { MatchParent, LeftToRight, RightToLeft }
}

namespace Microsoft.Maui.Controls.Xaml
{
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly | AttributeTargets.Module)]
    public sealed class XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions) : Attribute
    {
        public XamlCompilationOptions XamlCompilationOptions { get; } = xamlCompilationOptions;
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }
}

namespace Microsoft.Maui.Controls
{
    public class Element : BindableObject
    {
        Element? parent;

        public Element? Parent
        {
            get => parent;
            set
            {
                parent = value;
                ContextChanged();
            }
        }

        public string ClassId { get; set; }

        internal string? StyleId;                                        // x:Name
        internal readonly Dictionary<string, object> NameScope = new(); // the x:Names of a XAML root

        internal override object? InheritedContext => Parent?.BindingContext;

        internal T? Adopt<T>(T? child) where T : Element
        {
            if (child != null)
                child.Parent = this;
            return child;
        }

        public object? FindByName(string name)
            => NameScope.TryGetValue(name, out var element) ? element : Parent?.FindByName(name);
    }

    // A list whose items get the owner as their parent.
    internal sealed class ElementCollection<T>(Element owner) : Collection<T> where T : Element
    {
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            // Only inserting sets the parent. Removing an item leaves its Parent, and so its
            // inherited binding context, as they were, whereas MAUI clears the parent of a removed
            // child.
            item.Parent = owner;
        }
    }

    public class VisualElement : Element
    {
        ResourceDictionary? resources;

        public FlowDirection FlowDirection { get; set; }

        public ResourceDictionary Resources
        {
            get => resources ??= new ResourceDictionary();
            set => resources = value;
        }
    }

    public class View : VisualElement { }

    [ContentProperty(nameof(Content))]
    public class ContentView : View
    {
        View? content;

        public View? Content
        {
            get => content;
            set => content = Adopt(value);
        }

        internal override IEnumerable<BindableObject> LogicalChildren => content == null ? [] : [content];
    }

    public class ScrollView : ContentView { }

    [ContentProperty(nameof(Children))]
    public class Layout : View
    {
        internal IEnumerable? ItemsSource;
        internal DataTemplate? ItemTemplate;

        public Layout() => Children = new ElementCollection<View>(this);

        public IList<View> Children { get; }

        internal override IEnumerable<BindableObject> LogicalChildren => Children;
    }

    public class Grid : Layout { }
    public class StackLayout : Layout { }
    public class HorizontalStackLayout : Layout { }
    public class FlexLayout : Layout { }

    // Fills a layout with one view from the template for each item, the item its BindingContext.
    public static class BindableLayout
    {
        public static void SetItemsSource(BindableObject layout, IEnumerable? itemsSource)
        {
            ((Layout)layout).ItemsSource = itemsSource;
            Rebuild((Layout)layout);
        }

        public static void SetItemTemplate(BindableObject layout, DataTemplate? itemTemplate)
        {
            ((Layout)layout).ItemTemplate = itemTemplate;
            Rebuild((Layout)layout);
        }

        /// <summary>
        /// The layout is rebuilt only when the source or the template is set again. MAUI's
        /// BindableLayout also follows INotifyCollectionChanged on the source and adds or removes
        /// views as items change.
        /// </summary>
        static void Rebuild(Layout layout)
        {
            layout.Children.Clear();
            if (layout.ItemsSource == null || layout.ItemTemplate == null)
                return;
            foreach (var item in layout.ItemsSource)
            {
                var view = (View)layout.ItemTemplate.CreateContent();
                view.BindingContext = item;
                layout.Children.Add(view);
            }
        }
    }

    [ContentProperty(nameof(Text))]
    public class Label : View
    {
        FormattedString? formattedText;

        /// <summary>
        /// Properties of the views here are plain, so setting one raises no PropertyChanged and a
        /// binding that reads it is not updated, unlike MAUI's bindable properties.
        /// </summary>
        public string? Text { get; set; }

        public string FontFamily { get; set; }

        public FormattedString? FormattedText
        {
            get => formattedText;
            set => formattedText = Adopt(value);
        }

        internal override IEnumerable<BindableObject> LogicalChildren => formattedText == null ? [] : [formattedText];
    }

    [ContentProperty(nameof(Spans))]
    public class FormattedString : Element
    {
        public FormattedString() => Spans = new ElementCollection<Span>(this);

        public IList<Span> Spans { get; }

        internal override IEnumerable<BindableObject> LogicalChildren => Spans;
    }

    [ContentProperty(nameof(Text))]
    public class Span : Element
    {
        public string? Text { get; set; }
    }

    public class Button : View
    {
        public string? Text { get; set; }

        public event EventHandler? Clicked;

        internal void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public class ImageButton : View
    {
        public event EventHandler? Clicked;

        internal void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public class ToolbarItem : Element
    {
        public string? Text { get; set; }

        public event EventHandler? Clicked;

        internal void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public class Image : View
    {
        public object? Source { get; set; }
    }

    public class Picker : View
    {
        IList? itemsSource;
        int selectedIndex = -1;

        public string? Title { get; set; }

        // A new list keeps the chosen index where the list still has it.
        public IList? ItemsSource
        {
            get => itemsSource;
            set
            {
                itemsSource = value;
                SelectedIndex = Math.Min(selectedIndex, (value?.Count ?? 0) - 1);
            }
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object? SelectedItem
        {
            get => selectedIndex < 0 || itemsSource == null ? null : itemsSource[selectedIndex];
            set => SelectedIndex = itemsSource?.IndexOf(value) ?? -1;
        }

        public event EventHandler? SelectedIndexChanged;
    }

    public class ListView : View
    {
        IEnumerable? itemsSource;
        object? selectedItem;

        public IEnumerable? ItemsSource
        {
            get => itemsSource;
            set
            {
                itemsSource = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The template is kept but never used, so no cells are built from it, whereas MAUI's
        /// ListView creates a cell for each item.
        /// </summary>
        public DataTemplate? ItemTemplate { get; set; }

        public object? SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value))
                    return;
                selectedItem = value;
                int index = value == null ? -1 : ItemsSource!.Cast<object>().ToList().IndexOf(value);
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value, index));
            }
        }

        public event EventHandler<SelectedItemChangedEventArgs>? ItemSelected;
    }

    [ContentProperty(nameof(View))]
    public class ViewCell : Element
    {
        View? view;

        public View? View
        {
            get => view;
            set => view = Adopt(value);
        }

        internal override IEnumerable<BindableObject> LogicalChildren => view == null ? [] : [view];
    }

    public class SearchBar : View
    {
        string? text;

        public string? Text
        {
            get => text;
            set
            {
                if (text == value)
                    return;
                var oldText = text;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs(oldText, value));
            }
        }

        public event EventHandler<TextChangedEventArgs>? TextChanged;
    }

    public class SelectedItemChangedEventArgs(object? selectedItem, int selectedItemIndex) : EventArgs
    {
        public object? SelectedItem { get; } = selectedItem;
        public int SelectedItemIndex { get; } = selectedItemIndex;
    }

    public class TextChangedEventArgs(string? oldTextValue, string? newTextValue) : EventArgs
    {
        public string? OldTextValue { get; } = oldTextValue;
        public string? NewTextValue { get; } = newTextValue;
    }
}
