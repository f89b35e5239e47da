/*
 * Base class for view models that raises PropertyChanged and, once dirty tracking is switched on,
 * marks the object dirty and starts validation. Setters call SetProperty, which ignores equal
 * values and passes real changes to OnPropertyChanged. That method notifies listeners first, then
 * checks IsDirtyActive and the ignore list. Tracking is off until SetIsDirtyActive(true), so
 * values loaded before that call leave IsDirty false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obmerio.Core.ViewModels;

public abstract class BindableBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged = delegate { };

    private bool isDirty = false;
    public bool IsDirty
    {
        get { return isDirty; }
        protected set { isDirty = value; }
    }

    private bool isDirtyActive = false;
    protected virtual bool IsDirtyActive
    {
        get { return isDirtyActive; }
        set { isDirtyActive = value; }
    }

    /// <summary>
    /// Both setters write the backing fields directly, so they raise no PropertyChanged and bypass
    /// any override of IsDirtyActive.
    /// </summary>
    public void SetIsDirty(bool isDirty = false)
    {
        this.isDirty = isDirty;
    }

    public void SetIsDirtyActive(bool isDirtyActive = false)
    {
        this.isDirtyActive = isDirtyActive;
    }

    /// <summary>
    /// Bookkeeping and UI-state properties whose changes never set IsDirty or start validation.
    /// Contains matches names exactly and case-sensitively.
    /// </summary>
    private List<string> ignore =
        ("IsDirtyActive,Errors,Error,IsDirty," +
        "IsValid,Title,TitleResourceKey," +
        "IsNew,CrudViewMode,IsLoading,IsInitialized,IsLoggedIn," +
        "CurrentViewModel,Width,Height," +
        "Records,SelectedRecord").Split(',').ToList();

    public virtual void Dispose()
    {
    }

    protected virtual bool SetProperty<T>(ref T member, T val, [CallerMemberName] string propertyName = null)
    {
        // object.Equals handles null on either side, so setting null over null returns false and
        // raises nothing.
        if (object.Equals(member, val)) return false;

        member = val;
        return OnPropertyChanged(propertyName);
    }

    public virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        OnPropertyChanged(propertyName);
    }

    protected virtual bool OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); // Diğer viewModellerde bind edilmiş değişiklikleri yansıtır
        if (IsDirtyActive && !ignore.Contains(propertyName))
        {
            IsDirty = true;

            // Object doğrulama
            Task.Run(() => OnValidate(this, new PropertyChangedEventArgs(propertyName)));

            Debug.WriteLine("IsDirty set to true due to change in property:" + GetType().Name + "." + propertyName);
        }

        return true;
    }

    protected virtual Task OnValidate(object sender, PropertyChangedEventArgs e)
    {
        return Task.CompletedTask;
    }
}
