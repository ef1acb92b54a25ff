/*
 * Declares a scope object nested in the Root page that holds an array of parent values and a
 * reference to its Root page.
 */
using BasicFertil.Core.ViewModel;
using System;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        private partial class ComponentScope
        {
            internal object[] parentValues;
            internal Root root;

            /// <summary>
            /// Sets neither field, so both stay null until assigned.
            /// </summary>
            public ComponentScope()
            {
            }
        }
    }
}
