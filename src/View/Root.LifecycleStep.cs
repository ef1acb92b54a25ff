/*
 * Drives the Root page through its presenter lifecycle. BeforeBinding creates the view model,
 * AfterBinding installs it as binding context and forwards the parent values to presenters under
 * Content, and AfterDisplay forwards the display task.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Extensions;

using BasicFertil.Core.Definition;
using BasicFertil.Core.ViewModel;

using Void = Verion.Void;
using Verion.Error;
using Verion.Task;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Collection;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Definition;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
        #region implements
        void LifecycleStep<Void, Void>.BeforeBinding()
        {
            // AfterBinding reads this field, so BeforeBinding has to run first.
            this.viewModel = this.CreateViewModel();
        }
        void LifecycleStep<Void, Void>.AfterBinding(ListDictionary<string, object> parentValueDictionary, Verion.Error.ErrorHandler errorHandler)
        {
            object[] parentValues;
            {
                // Dictionary values are copied in enumeration order, so two entries give a
                // two-element array; an empty dictionary gives an empty array.
                var values = new object[parentValueDictionary.Count];
                int index = 0;
                foreach (var value in parentValueDictionary.Values)
                    values[index++] = value;
                parentValues = values;
            }

            BindingContext = viewModel;

            // Content is given the same view model explicitly as well.
            this.Content.BindingContext = viewModel;
            // Each presenter the helper reaches receives this page, the copied values and the
            // shared error handler.
            this.Content.ForAllPrenseterWithRecursion(p => p.AfterBinding(this, parentValues, errorHandler), "this");
        }
        void LifecycleStep<Void, Void>.BeforeDisplay(Task task, ErrorHandler errorHandler, Void parentValue)
        {
        }
        void LifecycleStep<Void, Void>.AfterDisplay(Task task, ErrorHandler errorHandler, Void parentValue)
        {
            // Only AfterDisplay is forwarded, because BeforeDisplay above is empty.
            this.Content.ForAllPrenseterWithRecursion(p => p.AfterDisplay(task, errorHandler), "this");
        }
        #endregion
    }
}
