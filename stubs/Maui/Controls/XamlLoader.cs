// Stand-in for .NET MAUI's XAML loader (Microsoft.Maui.Controls.Xaml): builds at run time the tree that a XAML file describes.
// Elements, attributes and attached properties that the stand-in has no member for (layout, colours, fonts, styles,
// tooltips, icons) are skipped: they change nothing on the phone stand-in.
using System.Collections;
using System.Reflection;
using System.Xml.Linq;

namespace Microsoft.Maui.Controls.Xaml;

public static class XamlLoader
{
    const string MauiNamespace = "http://schemas.microsoft.com/dotnet/2021/maui";
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

    // Called by InitializeComponent: the XAML file is embedded in the root's assembly under its path in the project.
    public static void Load(object root, string path) => new Scope(root, path, [], true).Fill(root, Read(root, path).Root!);

    static XDocument Read(object root, string path)
    {
        using var stream = root.GetType().Assembly.GetManifestResourceStream(path)
            ?? throw new FileNotFoundException($"XAML file not found: {path}", path);
        return XDocument.Load(stream);
    }

    static Type? FindType(string clrName) => AppDomain.CurrentDomain.GetAssemblies()
        .Select(assembly => assembly.GetType(clrName)).FirstOrDefault(type => type != null);

    static Type? ResolveType(XName name)
    {
        string ns = name.NamespaceName;
        if (ns == MauiNamespace)
            return FindType("Microsoft.Maui.Controls." + name.LocalName);
        if (ns.StartsWith("clr-namespace:"))
            return FindType(ns["clr-namespace:".Length..].Split(';')[0] + "." + name.LocalName);
        return null;
    }

    static object? ConvertTo(object? value, Type type)
    {
        if (value == null || type.IsInstanceOfType(value))
            return value;
        if (type == typeof(string))
            return value.ToString();
        type = Nullable.GetUnderlyingType(type) ?? type;
        // Values are changed only by enum parsing or Convert.ChangeType, without the type
        // converters MAUI uses for types such as colours or thicknesses.
        return type.IsEnum ? Enum.Parse(type, value.ToString()!) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    // The objects being built around the current element, innermost last: resources are looked up through them.
    sealed class Scope(object root, string path, object[] enclosing, bool namesRegistered)
    {
        readonly List<object> stack = [.. enclosing];
        XElement current = null!;

        object? Create(XElement element)
        {
            var type = ResolveType(element.Name);
            if (type == null)
                return null;
            object created;
            if (type == typeof(DataTemplate) && element.Elements().FirstOrDefault() is { } content)
            {
                var templateScope = new Scope(root, path, [.. stack], false);
                created = new DataTemplate(() => templateScope.Create(content)!);
            }
            else
            {
                created = Activator.CreateInstance(type)!;
                Fill(created, element);
            }
            if (element.Attribute(X + "Name") is { } name && namesRegistered)
            {
                ((Element)root).NameScope[name.Value] = created;
                if (created is Element namedElement)
                    namedElement.StyleId = name.Value;
            }
            return created;
        }

        public void Fill(object target, XElement element)
        {
            stack.Add(target);
            foreach (var attribute in element.Attributes())
            {
                current = element;
                SetAttribute(target, attribute);
            }
            foreach (var child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                    AddContent(target, child);
                else if (target.GetType().GetProperty(child.Name.LocalName[(dot + 1)..]) is { } property)
                    SetPropertyElement(target, property, child.Elements().ToList());
            }
            stack.RemoveAt(stack.Count - 1);
        }

        // <Type.Property>: a value of the property's type sets it, other elements fill it.
        void SetPropertyElement(object target, PropertyInfo property, List<XElement> children)
        {
            if (children.Count == 1 && ResolveType(children[0].Name) is { } type
                && (property.PropertyType.IsAssignableFrom(type) || typeof(BindingBase).IsAssignableFrom(type)))
                Assign(target, property, Create(children[0]));
            else
                foreach (var child in children)
                    AddTo(property.GetValue(target)!, child);
        }

        void AddContent(object target, XElement child)
        {
            if (target is ResourceDictionary)
            {
                AddTo(target, child);
                return;
            }
            var contentProperty = target.GetType().GetCustomAttribute<ContentPropertyAttribute>();
            if (contentProperty == null)
                return;
            var property = target.GetType().GetProperty(contentProperty.Name)!;
            if (property.GetValue(target) is IList list)
                AddTo(list, child);
            else if (Create(child) is { } value)
                Assign(target, property, value);
        }

        void AddTo(object collection, XElement child)
        {
            if (collection is ResourceDictionary dictionary)
            {
                if (child.Attribute(X + "Key") is { } key)
                    dictionary.Add(key.Value, Create(child) ?? child.Value);
            }
            else if (collection is IList list && Create(child) is { } item)
                list.Add(item);
        }

        void SetAttribute(object target, XAttribute attribute)
        {
            if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None)
                return;
            string name = attribute.Name.LocalName;
            var type = target.GetType();
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                // The prefix of an attached property is always looked up among the MAUI types, so
                // attached properties of a clr-namespace type are skipped here, unlike in MAUI.
                var setter = ResolveType(XName.Get(name[..dot], MauiNamespace))?.GetMethod("Set" + name[(dot + 1)..], BindingFlags.Public | BindingFlags.Static);
                if (setter != null)
                {
                    var parameterType = setter.GetParameters()[1].ParameterType;
                    SetValue(target, Value(attribute.Value), value => setter.Invoke(null, [target, ConvertTo(value, parameterType)]));
                }
            }
            else if (target is ResourceDictionary dictionary && name == "Source")
            {
                string file = Path.Combine(Path.GetDirectoryName(path)!, attribute.Value).Replace('\\', '/');
                new Scope(root, file, [], false).Fill(dictionary, Read(root, file).Root!);
            }
            else if (type.GetEvent(name) is { } eventInfo)
            {
                var handler = root.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?? throw new MissingMethodException($"{path}: no method {attribute.Value} for the event {name}");
                eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType!, root, handler));
            }
            else if (type.GetProperty(name) is { CanWrite: true } property)
                Assign(target, property, Value(attribute.Value));
        }

        void Assign(object target, PropertyInfo property, object? value)
            => SetValue(target, value, v => property.SetValue(target, ConvertTo(v, property.PropertyType)));

        static void SetValue(object target, object? value, Action<object?> set)
        {
            if (value is BindingBase binding)
                ((BindableObject)target).SetBinding(set, binding);
            else
                set(value);
        }

        /// <summary>
        /// A value opened with {} is kept whole here, with the {} still in front, whereas XAML
        /// drops the {} and keeps the rest as text.
        /// </summary>
        object? Value(string text) => text.StartsWith('{') && !text.StartsWith("{}") ? Markup(text) : text;

        // {Name positional, Key=Value, Key={Nested}}
        object? Markup(string text)
        {
            string body = text[1..^1].Trim();
            int space = body.IndexOf(' ');
            string name = space < 0 ? body : body[..space];
            var positional = new List<string>();
            var named = new Dictionary<string, object?>();
            foreach (var argument in SplitArguments(space < 0 ? "" : body[(space + 1)..]))
            {
                int equals = argument.IndexOf('=');
                if (equals > 0 && !argument.StartsWith('{'))
                    named[argument[..equals].Trim()] = Value(argument[(equals + 1)..].Trim());
                else
                    positional.Add(argument);
            }
            string? First(string key) => positional.Count > 0 ? positional[0] : named.GetValueOrDefault(key) as string;

            switch (name)
            {
                case "Binding":
                    // Only Path and Converter are read. Other arguments that MAUI's Binding
                    // extension honours, such as Mode, Source, ConverterParameter or StringFormat,
                    // are dropped.
                    return new Binding(First("Path") ?? ".") { Converter = named.GetValueOrDefault("Converter") as IValueConverter };
                case "StaticResource":
                    return Lookup(First("Key")!);
                case "x:Reference":
                    return ((Element)root).NameScope[First("Name")!];
                case "DataTemplate":
                    return new DataTemplate(TypeOf(First("Type")!) ?? throw new TypeLoadException($"{path}: no type {First("Type")}"));
            }
            var extensionType = TypeOf(name + "Extension") ?? TypeOf(name)
                ?? throw new TypeLoadException($"{path}: no markup extension {name}");
            var extension = (IMarkupExtension)Activator.CreateInstance(extensionType)!;
            if (positional.Count > 0)
                extensionType.GetProperty(extensionType.GetCustomAttribute<ContentPropertyAttribute>()!.Name)!.SetValue(extension, positional[0]);
            foreach (var (key, value) in named)
                extensionType.GetProperty(key)!.SetValue(extension, value);
            // Extensions get no service provider here, unlike in MAUI, so one that asks it for
            // services fails.
            return extension.ProvideValue(null!);
        }

        Type? TypeOf(string prefixedName)
        {
            int colon = prefixedName.IndexOf(':');
            var ns = colon < 0 ? current.GetDefaultNamespace() : current.GetNamespaceOfPrefix(prefixedName[..colon]);
            return ns == null ? null : ResolveType(ns + prefixedName[(colon + 1)..]);
        }

        /// <summary>
        /// Quotes are not treated specially, so a comma inside a quoted argument splits it, unlike
        /// in XAML markup.
        /// </summary>
        static IEnumerable<string> SplitArguments(string arguments)
        {
            int depth = 0, start = 0;
            for (int i = 0; i <= arguments.Length; i++)
            {
                if (i == arguments.Length || (arguments[i] == ',' && depth == 0))
                {
                    if (arguments[start..i].Trim() is { Length: > 0 } argument)
                        yield return argument;
                    start = i + 1;
                }
                else if (arguments[i] == '{')
                    depth++;
                else if (arguments[i] == '}')
                    depth--;
            }
        }

        object Lookup(string key)
        {
            for (int i = stack.Count - 1; i >= 0; i--)
            {
                var resources = stack[i] switch
                {
                    ResourceDictionary dictionary => dictionary,
                    VisualElement element => element.Resources,
                    Application application => application.Resources,
                    _ => null
                };
                if (resources != null && resources.TryGetValue(key, out var value))
                    return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;
            throw new KeyNotFoundException($"{path}: StaticResource not found for key {key}");
        }
    }
}
