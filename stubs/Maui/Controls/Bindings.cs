// Stand-in for .NET MAUI's binding system (Microsoft.Maui.Controls): BindableObject, Binding, MultiBinding and the converters.
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Microsoft.Maui.Controls;

public abstract class BindableObject : INotifyPropertyChanged
{
    object? bindingContext;
    bool ownContext;
    readonly List<BindingLink> links = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    // An element without a BindingContext of its own takes its parent's.
    public object? BindingContext
    {
        get => ownContext ? bindingContext : InheritedContext;
        set
        {
            bindingContext = value;
            ownContext = true;
            ContextChanged();
        }
    }

    internal virtual object? InheritedContext => null;

    internal virtual IEnumerable<BindableObject> LogicalChildren => [];

    internal void ContextChanged()
    {
        foreach (var link in links)
            link.Apply();
        foreach (var child in LogicalChildren)
            if (!child.ownContext)
                child.ContextChanged();
        OnPropertyChanged(nameof(BindingContext));
    }

    internal void SetBinding(Action<object?> setTarget, BindingBase binding)
    {
        var link = new BindingLink(this, setTarget, binding);
        links.Add(link);
        link.Apply();
    }

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    // One binding on one target: re-applied when the context changes or a source raises PropertyChanged.
    sealed class BindingLink(BindableObject owner, Action<object?> setTarget, BindingBase binding)
    {
        readonly List<INotifyPropertyChanged> watched = new();

        public void Apply()
        {
            foreach (var source in watched)
                source.PropertyChanged -= SourceChanged;
            watched.Clear();
            if (binding.TryGetValue(owner.BindingContext, watched, out var value))
                setTarget(value);
            foreach (var source in watched)
                source.PropertyChanged += SourceChanged;
        }

        void SourceChanged(object? sender, PropertyChangedEventArgs e) => Apply();
    }
}

public abstract class BindingBase
{
    internal abstract bool TryGetValue(object? context, List<INotifyPropertyChanged> watched, out object? value);
}

public class Binding : BindingBase
{
    public Binding() { }

    public Binding(string path) => Path = path;

    public string Path { get; set; } = ".";
    public object? Source { get; set; }
    public IValueConverter? Converter { get; set; }

    internal override bool TryGetValue(object? context, List<INotifyPropertyChanged> watched, out object? value)
    {
        value = Source ?? context;
        if (value == null)
            return false;
        if (Path != ".")
            foreach (var part in Path.Split('.'))
            {
                if (value is INotifyPropertyChanged source)
                    watched.Add(source);
                // A path part with an indexer, such as Items[0], finds no property here and gives
                // null, whereas MAUI bindings can read indexers.
                value = value?.GetType().GetProperty(part)?.GetValue(value);
            }
        if (Converter != null)
            value = Converter.Convert(value, typeof(object), null, CultureInfo.CurrentCulture);
        return true;
    }
}

[ContentProperty(nameof(Bindings))]
public class MultiBinding : BindingBase
{
    public IList<BindingBase> Bindings { get; } = new List<BindingBase>();
    public IMultiValueConverter? Converter { get; set; }

    internal override bool TryGetValue(object? context, List<INotifyPropertyChanged> watched, out object? value)
    {
        var values = new object?[Bindings.Count];
        value = null;
        for (int i = 0; i < values.Length; i++)
            if (!Bindings[i].TryGetValue(context, watched, out values[i]))
                return false;
        // Without a converter the target gets null here, while MAUI's MultiBinding can also format
        // its values through StringFormat.
        value = Converter?.Convert(values!, typeof(object), null, CultureInfo.CurrentCulture);
        return true;
    }
}

public interface IValueConverter
{
    object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
}

public interface IMultiValueConverter
{
    object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
    object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class ContentPropertyAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}

// Builds its content anew each time: from XAML, or as a page of the given type.
public class DataTemplate
{
    readonly Func<object> loadTemplate;

    public DataTemplate(Func<object> loadTemplate) => this.loadTemplate = loadTemplate;

    public DataTemplate(Type type) => loadTemplate = () => Activator.CreateInstance(type)!;

    public object CreateContent() => loadTemplate();
}

public class ResourceDictionary
{
    readonly Dictionary<string, object> items = new();

    public ICollection<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

    public void Add(string key, object value) => items.Add(key, value);

    public bool TryGetValue(string key, out object value)
    {
        if (items.TryGetValue(key, out value!))
            return true;
        foreach (var merged in MergedDictionaries.Reverse())
            if (merged.TryGetValue(key, out value))
                return true;
        return false;
    }
}
