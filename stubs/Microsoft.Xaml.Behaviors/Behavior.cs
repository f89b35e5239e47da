// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served here): a behavior is attached to one element
// and gets OnAttached/OnDetaching; an element's behaviors are listed in the Interaction.Behaviors
// attached collection, which attaches each behavior as it is added and detaches it as it is removed.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors;

public abstract class Behavior : DependencyObject
{
    private readonly Type associatedType;

    private protected Behavior(Type associatedType) => this.associatedType = associatedType;

    protected DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject dependencyObject)
    {
        if (ReferenceEquals(dependencyObject, AssociatedObject)) return;
        if (AssociatedObject != null) throw new InvalidOperationException("The behavior is already attached to another element.");
        if (!associatedType.IsInstanceOfType(dependencyObject))
            throw new InvalidOperationException($"{GetType().Name} attaches only to {associatedType.Name}, not to {dependencyObject.GetType().Name}.");
        AssociatedObject = dependencyObject;
        OnAttached();
    }

    public void Detach()
    {
        if (AssociatedObject == null) return;
        OnDetaching();
        AssociatedObject = null;
    }

    protected virtual void OnAttached() { }
    protected virtual void OnDetaching() { }
}

public abstract class Behavior<T> : Behavior where T : DependencyObject
{
    protected Behavior() : base(typeof(T)) { }

    protected new T AssociatedObject => (T)base.AssociatedObject!;
}

public sealed class BehaviorCollection : Collection<Behavior>
{
    private readonly DependencyObject owner;

    internal BehaviorCollection(DependencyObject owner) => this.owner = owner;

    protected override void InsertItem(int index, Behavior item)
    {
        // Adding a behavior that is already listed puts it in twice with no error here, since
        // Attach returns early for the same element; Microsoft.Xaml.Behaviors throws
        // InvalidOperationException on such a duplicate.
        base.InsertItem(index, item);
        item.Attach(owner);
    }

    protected override void SetItem(int index, Behavior item)
    {
        this[index].Detach();
        base.SetItem(index, item);
        item.Attach(owner);
    }

    protected override void RemoveItem(int index)
    {
        this[index].Detach();
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var behavior in this) behavior.Detach();
        base.ClearItems();
    }
}

public static class Interaction
{
    private static readonly DependencyProperty BehaviorsStoreProperty = DependencyProperty.RegisterAttached(
        "BehaviorsStore", typeof(BehaviorCollection), typeof(Interaction));

    /// <summary>The element's behaviors; the collection is made on first use.</summary>
    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
        ArgumentNullException.ThrowIfNull(obj);
        if (obj.GetValue(BehaviorsStoreProperty) is not BehaviorCollection behaviors)
        {
            behaviors = new BehaviorCollection(obj);
            obj.SetValue(BehaviorsStoreProperty, behaviors);
        }
        return behaviors;
    }
}
