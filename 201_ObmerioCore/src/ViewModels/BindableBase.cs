/*
 * Base class for bindable view models. SetProperty stores a changed value and raises
 * PropertyChanged. While IsDirtyActive is set, a change to any property outside the ignore list
 * marks the object dirty and starts OnValidate on a thread-pool task. Dirty tracking stays off
 * until SetIsDirtyActive(true) is called.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obmerio.Core.Helpers;
using Obmerio.Core.Common;

namespace Obmerio.Core.ViewModels
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public bool IsDirty
        {
            get => isDirty;
            protected set
            {
                isDirty = value;
            }
        }

        protected virtual bool IsDirtyActive
        {
            get => isDirtyActive;
            set
            {
                isDirtyActive = value;
            }
        }

        /// <summary>
        /// Writes the field directly and raises no event. Calling it with no argument clears the
        /// flag.
        /// </summary>
        public void SetIsDirty(bool isDirty = false)
        {
            this.isDirty = isDirty;
        }

        public void SetIsDirtyActive(bool isDirtyActive = false)
        {
            this.isDirtyActive = isDirtyActive;
        }
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Names of properties whose changes never set IsDirty. Matching is exact and
        /// case-sensitive against the property name.
        /// </summary>
        private List<string> ignore = ("IsDirtyActive,Errors,Error,IsDirty,IsValid,"
                                            + "Title,TitleResourceKey,IsNew,CrudViewMode,"
                                            + "IsLoading,IsInitialized,IsLoggedIn,CurrentViewModel,"
                                            + "Width,Height,Records,SelectedRecord")
                                            .Split(',').ToList();

        bool isDirty = false;
        bool isDirtyActive = false;

        // public events
        public event PropertyChangedEventHandler PropertyChanged = (object e, PropertyChangedEventArgs p) => { };

        /// <summary>
        /// Uses object.Equals. For example, assigning 5 over 5 returns false and raises no event,
        /// while 5 over 6 stores the value and returns true.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T member, T val, [CallerMemberName] string propertyName = null)
        {
            if (Equals(member, val)) return false;

            member = val;
            return OnPropertyChanged(propertyName);
        }

        protected virtual async Task OnValidate(object sender, PropertyChangedEventArgs e)
        {

        }

        public virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }
        /// <summary>
        /// Always returns true and raises PropertyChanged whether or not dirty tracking is active.
        /// </summary>
        protected virtual bool OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            if (IsDirtyActive && !ignore.Contains(propertyName))
            {
                this.IsDirty = true;
                // The validation task is not awaited, so this method returns before OnValidate
                // finishes and the caller does not see its exceptions.
                _ = Task.Run(() => OnValidate(this, new PropertyChangedEventArgs(propertyName)));
                System.Diagnostics.Debug.WriteLine("IsDirty set to true due to change in property:" + this.GetType().Name + "." + propertyName + "");
            }

            return true;
        }

    }
}
