/*
 * XAML markup extension that returns Resolver(Type), or null while the static Resolver is unset.
 */
using System.Windows.Markup;

namespace Obmerio.Wpf.Helpers
{
    public class DISource : MarkupExtension
    {
        public Type Type { get; set; }

        public static Func<Type, object> Resolver { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) => Resolver?.Invoke(Type);
    }
}
