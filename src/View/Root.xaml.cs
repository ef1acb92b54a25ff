/*
 * Presents the root page: Show registers an exec handler that attaches the finish callback and a
 * modal pop of this page, then writes the exec back as started; Start fills the page content from
 * a resolved root presenter.
 */
using BasicFertil.Core.Port;
using BasicFertil.Core.ViewModel;
using System;
using Verion;
using Verion.Presentation.View.Components.XamarinForms.Container;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NavigationPage = Verion.Presentation.View.Components.XamarinForms.NavigationPage;
using Task = Verion.Task;
using Void = Verion.Void;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
        [Presenter]
        public void Show(Actuator actuator, Action<Verion.Actuator> finish, NotifyChanged notifyChanged)
        {
            actuator.BeginCommonExec((Exec eExecAction) =>
            {
                object[] parentValues = new object[1];
                var gotValuesCurrentExec = eExecAction.GetArguments(parentValues);
                var root = this;
                // The captured page reference lets the added handler pop the modal page once the
                // finish action runs.
                actuator.ActuatorHandle.Add(finish).Add((eFinishAction) => root.Navigation.PopModalAsync());

                // Operation is set before Write so that the written exec carries the Start state.
                eExecAction.Operation = ExecOperation.Start;
                gotValuesCurrentExec.Write(eExecAction);
            }, gotValuesStage: true);
        }

        public void Start(Responsiveness responsiveness, NotifyChanged notifyChanged) 
        {
            Content = Resolver<Presenter<RootViewModel, Void, Void>>.Resolve(BasicFertilServices.RootView(responsiveness)).Handle;
        }
    }
}
