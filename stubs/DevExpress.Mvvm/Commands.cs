// Stand-in for DevExpress.Mvvm (not served here): DelegateCommand and AsyncCommand. They run their
// delegates, honour the can-execute delegate and raise CanExecuteChanged on request.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public interface IDelegateCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }

    public interface IAsyncCommand : IDelegateCommand
    {
        bool IsExecuting { get; }
        Task ExecuteAsync(object? parameter);
    }

    /// <summary>A command typed by its parameter.</summary>
    public interface ICommand<T> : ICommand
    {
        bool CanExecute(T parameter);
        void Execute(T parameter);
    }

    public abstract class CommandBase<T> : IDelegateCommand, ICommand<T>
    {
        readonly Func<T, bool>? canExecuteMethod;
        // CanExecuteChanged is raised on the thread the command was made on (the UI thread for a
        // view model), since view models also raise it from worker threads.
        readonly SynchronizationContext? context = SynchronizationContext.Current;
        readonly int thread = Environment.CurrentManagedThreadId;

        protected CommandBase(Func<T, bool>? canExecuteMethod) => this.canExecuteMethod = canExecuteMethod;

        public event EventHandler? CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            if (context == null || thread == Environment.CurrentManagedThreadId)
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            else
                context.Post(_ => CanExecuteChanged?.Invoke(this, EventArgs.Empty), null);
        }

        public virtual bool CanExecute(object? parameter) => canExecuteMethod?.Invoke(Convert(parameter)) ?? true;

        public abstract void Execute(object? parameter);

        bool ICommand<T>.CanExecute(T parameter) => CanExecute((object?)parameter);

        void ICommand<T>.Execute(T parameter) => Execute((object?)parameter);

        /// <summary>Turns the bound parameter into T: as is, default for null, else through T's type converter.</summary>
        protected static T Convert(object? parameter) => parameter switch
        {
            T value => value,
            null => default!,
            _ => (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(null, CultureInfo.InvariantCulture, parameter)!
        };
    }

    public class DelegateCommand<T> : CommandBase<T>
    {
        readonly Action<T> execute;

        public DelegateCommand(Action<T> executeMethod, Func<T, bool>? canExecuteMethod = null) : base(canExecuteMethod)
            => execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));

        public override void Execute(object? parameter)
        {
            if (CanExecute(parameter))
                execute(Convert(parameter));
        }
    }

    public class DelegateCommand : DelegateCommand<object?>
    {
        public DelegateCommand(Action executeMethod, Func<bool>? canExecuteMethod = null)
            : base(_ => executeMethod(), canExecuteMethod == null ? null : _ => canExecuteMethod()) { }
    }

    /// <summary>Runs an asynchronous delegate; while it runs the command cannot execute again.</summary>
    public class AsyncCommand<T> : CommandBase<T>, IAsyncCommand
    {
        readonly Func<T, Task> execute;
        bool isExecuting;

        public AsyncCommand(Func<T, Task> executeMethod, Func<T, bool>? canExecuteMethod = null) : base(canExecuteMethod)
            => execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));

        public bool IsExecuting
        {
            get => isExecuting;
            private set { isExecuting = value; RaiseCanExecuteChanged(); }
        }

        public override bool CanExecute(object? parameter) => !IsExecuting && base.CanExecute(parameter);

        public override async void Execute(object? parameter) => await ExecuteAsync(parameter);

        public async Task ExecuteAsync(object? parameter)
        {
            if (!CanExecute(parameter))
                return;
            IsExecuting = true;
            try { await execute(Convert(parameter)); }
            finally { IsExecuting = false; }
        }
    }

    public class AsyncCommand : AsyncCommand<object?>
    {
        public AsyncCommand(Func<Task> executeMethod, Func<bool>? canExecuteMethod = null)
            : base(_ => executeMethod(), canExecuteMethod == null ? null : _ => canExecuteMethod()) { }
    }

    /// <summary>Marks a view model method as one to expose as an asynchronous command.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AsyncCommandAttribute : Attribute { }
}
