// Stand-in for Xamarin.Forms (Xamarin.Forms.Command, Command<T>): a plain working replacement.
using System;
using System.Reflection;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class Command : ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;

        public Command(Action<object> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action execute) : this(execute == null ? null : o => execute())
        {
        }

        public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute)
        {
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public Command(Action execute, Func<bool> canExecute)
            : this(execute == null ? null : o => execute(), canExecute == null ? null : o => canExecute())
        {
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => _execute(parameter);

        public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Only the execute-only constructor exists here, whereas Xamarin.Forms' Command&lt;T&gt; also
    /// has a constructor that takes a Func&lt;T, bool&gt; canExecute.
    /// </summary>
    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute)
            : base(o => { if (IsValidParameter(o)) execute((T)o); })
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
        }

        static bool IsValidParameter(object o)
        {
            if (o != null)
                return o is T;
            var t = typeof(T);
            return Nullable.GetUnderlyingType(t) != null || !t.GetTypeInfo().IsValueType;
        }
    }
}
