// Stand-in for Xamarin.Forms (Xamarin.Forms.View and the gesture recognizers IGestureRecognizer, GestureRecognizer,
// TapGestureRecognizer, TappedEventArgs): a plain working replacement.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class View : VisualElement
    {
        /// <summary>
        /// These have no propertyChanged callbacks, so changing them doesn't invalidate layout as
        /// in Xamarin.Forms.
        /// </summary>
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);

        readonly ObservableCollection<IGestureRecognizer> _gestureRecognizers;

        // recognizers are parented to the view, so their bindings see its BindingContext
        protected internal View() => _gestureRecognizers = new ChildCollection<IGestureRecognizer>(
            (g, i) => AttachChild(g as Element), (g, i) => DetachChild(g as Element));

        public IList<IGestureRecognizer> GestureRecognizers => _gestureRecognizers;

        public Thickness Margin
        {
            get => (Thickness)GetValue(MarginProperty);
            set => SetValue(MarginProperty, value);
        }

        public LayoutOptions HorizontalOptions
        {
            get => (LayoutOptions)GetValue(HorizontalOptionsProperty);
            set => SetValue(HorizontalOptionsProperty, value);
        }

        public LayoutOptions VerticalOptions
        {
            get => (LayoutOptions)GetValue(VerticalOptionsProperty);
            set => SetValue(VerticalOptionsProperty, value);
        }
    }

    public interface IGestureRecognizer : INotifyPropertyChanged
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
        protected internal GestureRecognizer()
        {
        }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter) => Parameter = parameter;

        public object Parameter { get; }
    }

    // Not sealed here (it is in Xamarin.Forms): Verion derives EventToICommandTapGestureRecognizer from it.
    public class TapGestureRecognizer : GestureRecognizer
    {
        /// <summary>
        /// There is no NumberOfTapsRequired here, unlike Xamarin.Forms.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer), null);

        public event EventHandler Tapped;

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        // Internal in Xamarin.Forms (the renderer calls it); public here so the console host can tap: runs the command
        // when it can execute, then raises Tapped with the view as sender.
        public void SendTapped(View sender)
        {
            var command = Command;
            var parameter = CommandParameter;
            if (command != null && command.CanExecute(parameter))
                command.Execute(parameter);
            Tapped?.Invoke(sender, new TappedEventArgs(parameter));
        }
    }
}
