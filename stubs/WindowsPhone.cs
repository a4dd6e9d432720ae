// Stand-in for the Windows Phone 7.1 runtime: the types that src/ and its XAML use, a reader for the project's
// XAML, and the start, which shows the phone's screen on the console.
namespace System.Windows
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using System.Xml.Linq;
    using Microsoft.Phone.Controls;

    /// <summary>The running application.</summary>
    public class Application
    {
        /// <summary>The namespace of x:Name and x:Class.</summary>
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>Makes this the current application.</summary>
        public Application() => Current = this;

        /// <summary>Occurs when nothing catches an exception.</summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Gets the application that runs now.</summary>
        public static Application Current { get; private set; }

        /// <summary>Gets or sets the element that the screen shows.</summary>
        public UIElement RootVisual { get; set; }

        /// <summary>Builds the XAML that the Uri names onto component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Build(component, Xaml(resourceLocator).Root, component as FrameworkElement, null);
        }

        /// <summary>Raises UnhandledException; true where it was handled.</summary>
        public bool RaiseUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs args = new() { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>Reads the embedded XAML that the Uri names.</summary>
        internal static XDocument Xaml(Uri uri)
        {
            string name = uri.OriginalString.Substring(uri.OriginalString.LastIndexOf('/') + 1);
            Stream stream = typeof(Application).Assembly.GetManifestResourceStream(name);
            return XDocument.Load(stream ?? throw new InvalidOperationException("No XAML at " + uri));
        }

        /// <summary>Builds element onto target, or a new instance; x:Name goes to scope, {Binding} to item.</summary>
        internal static object Build(object target, XElement element, FrameworkElement scope, object item)
        {
            if (target == null)
            {
                string ns = element.Name.NamespaceName, name = element.Name.LocalName;
                target = Activator.CreateInstance(ns.StartsWith("clr-namespace:")
                    ? Type.GetType(ns.Substring(14).Split(';')[0] + "." + name)
                    : Type.GetType("System.Windows.Controls." + name) ?? Type.GetType("System.Windows." + name));
            }

            if (target is DataTemplate template)
            {
                template.Xaml = element.Elements().First();
                return target;
            }

            foreach (XAttribute attribute in element.Attributes())
            {
                string text = attribute.Value, bound = text.StartsWith("{Binding ") ? text.Substring(9).TrimEnd('}') : null;
                if (attribute.Name == X + "Name" && scope != null)
                {
                    scope.names[text] = target;
                }
                else
                {
                    Set(target, attribute.Name.LocalName, type => bound != null ? item?.GetType().GetProperty(bound)?.GetValue(item)
                        : type == typeof(Uri) ? new Uri(text, UriKind.RelativeOrAbsolute) : type.IsEnum ? Enum.Parse(type, text) : text);
                }
            }

            foreach (XElement child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                XElement content = parts.Length == 2 ? child.Elements().First() : child;
                if (parts.Length == 1 && target is Panel panel)
                {
                    panel.Children.Add((UIElement)Build(null, child, scope, item));
                }
                else
                {
                    Set(target, parts.Length == 2 ? parts[1] : "Content", type => Build(null, content, scope, item));
                }
            }

            return target;
        }

        /// <summary>Sets the property of that name, where there is one.</summary>
        private static void Set(object target, string name, Func<Type, object> value)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            property?.SetValue(target, value(property.PropertyType));
        }

        /// <summary>Starts the program's Application subclass and shows its screen.</summary>
        private static int Main()
        {
            try
            {
                Type app = typeof(Application).Assembly.GetTypes().First(type => type.IsSubclassOf(typeof(Application)));
                Console.WriteLine(Draw(((Application)Activator.CreateInstance(app)).RootVisual));
            }
            catch (Exception thrown)
            {
                while (thrown is TargetInvocationException) thrown = thrown.InnerException;
                if (Current == null || !Current.RaiseUnhandledException(thrown))
                {
                    Console.Error.WriteLine(thrown);
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>The text that the element shows.</summary>
        private static string Draw(object element) => element switch
        {
            PhoneApplicationFrame frame => Draw(frame.Content),
            PhoneApplicationPage page => page.SupportedOrientations + Environment.NewLine + Draw(page.Content),
            TextBlock block => block.Text,
            Image { Source: BitmapImage { UriSource: Uri file } }
                when File.Exists(Path.Combine(AppContext.BaseDirectory, file.OriginalString.Replace('\\', '/'))) => "[" + file + "]",
            Image => "[ ]",
            StackPanel { Orientation: Orientation.Horizontal } line => string.Join(" ", line.Children.Select(Draw)),
            Panel panel => string.Join(Environment.NewLine, panel.Children.Select(Draw)),
            ListBox list => string.Join(Environment.NewLine, list.ItemsSource.Cast<object>()
                .Select(item => Draw(Build(null, list.ItemTemplate.Xaml, null, item)))),
            _ => string.Empty
        };
    }

    /// <summary>The data of Application.UnhandledException.</summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        /// <summary>Gets or sets the exception.</summary>
        public Exception ExceptionObject { get; set; }

        /// <summary>Gets or sets whether the exception is handled.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>The buttons of a message box.</summary>
    public enum MessageBoxButton
    {
        OK
    }

    /// <summary>The button that closed a message box.</summary>
    public enum MessageBoxResult
    {
        OK
    }

    /// <summary>Shows a message to the user.</summary>
    public static class MessageBox
    {
        /// <summary>Writes the box on the screen as [caption] text.</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[" + caption + "] " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>An element on the screen.</summary>
    public class UIElement
    {
    }

    /// <summary>An element that names others.</summary>
    public class FrameworkElement : UIElement
    {
        /// <summary>The elements named by x:Name.</summary>
        internal readonly Dictionary<string, object> names = new();

        /// <summary>Finds the element of that x:Name, or null.</summary>
        public object FindName(string name) => names.GetValueOrDefault(name);
    }

    /// <summary>The XAML that shows one item of a list.</summary>
    public class DataTemplate
    {
        /// <summary>The XAML that each item copies.</summary>
        internal XElement Xaml;
    }
}

namespace System.Windows.Controls
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>The direction of a StackPanel.</summary>
    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    /// <summary>An element that holds children.</summary>
    public class Panel : FrameworkElement
    {
        /// <summary>Gets the children.</summary>
        public List<UIElement> Children { get; } = new();
    }

    /// <summary>A panel of rows and columns.</summary>
    public class Grid : Panel
    {
    }

    /// <summary>A panel of one line.</summary>
    public class StackPanel : Panel
    {
        /// <summary>Gets or sets the direction.</summary>
        public Orientation Orientation { get; set; }
    }

    /// <summary>Shows a text.</summary>
    public class TextBlock : FrameworkElement
    {
        /// <summary>Gets or sets the text.</summary>
        public string Text { get; set; }
    }

    /// <summary>Shows a picture.</summary>
    public class Image : FrameworkElement
    {
        /// <summary>Gets or sets the picture.</summary>
        public System.Windows.Media.ImageSource Source { get; set; }
    }

    /// <summary>Shows a list of items.</summary>
    public class ListBox : FrameworkElement
    {
        /// <summary>Gets or sets the items.</summary>
        public IEnumerable ItemsSource { get; set; }

        /// <summary>Gets or sets the XAML of each item.</summary>
        public DataTemplate ItemTemplate { get; set; }
    }
}

namespace System.Windows.Media
{
    /// <summary>A picture.</summary>
    public class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    using System;

    /// <summary>A picture read from a file.</summary>
    public class BitmapImage : ImageSource
    {
        /// <summary>Initializes a new instance from a file.</summary>
        public BitmapImage(Uri uriSource) => UriSource = uriSource;

        /// <summary>Gets or sets the file.</summary>
        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}

namespace Microsoft.Phone.Shell
{
}

namespace Microsoft.Phone.Controls
{
    using System;
    using System.Windows;

    /// <summary>A page's orientations.</summary>
    [Flags]
    public enum SupportedPageOrientation
    {
        Portrait = 1,
        Landscape = 2
    }

    /// <summary>A page of the application.</summary>
    public class PhoneApplicationPage : FrameworkElement
    {
        /// <summary>Gets or sets what the page shows.</summary>
        public UIElement Content { get; set; }

        /// <summary>Gets or sets the allowed orientations.</summary>
        public SupportedPageOrientation SupportedOrientations { get; set; }
    }

    /// <summary>The frame that shows the pages.</summary>
    public class PhoneApplicationFrame : FrameworkElement
    {
        /// <summary>The page's XAML.</summary>
        private Uri source;

        /// <summary>Gets or sets the page shown.</summary>
        public object Content { get; set; }

        /// <summary>Gets or sets the page's XAML; setting it opens its x:Class.</summary>
        public Uri Source
        {
            get => source;
            set => Content = Activator.CreateInstance(Type.GetType((string)Application.Xaml(source = value).Root.Attribute(Application.X + "Class")));
        }
    }
}
