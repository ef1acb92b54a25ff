using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Verion.Presentation.View;
using Verion.Presentation.View.Stackable;
using BasicFertil.View.UseCase;
using BasicFertil.View.Shared;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;
using BasicFertil.Notification;
using BasicFertil.Core.UseCase.Observer;
using BasicFertil.View.Fertil;
using BasicFertil.Core.ViewModel;
using BasicFertil.View.Resource;
using BasicFertil.Core.ViewModel.Shared;
using BasicFertil.View.Appointment;
using BasicFertil.View.Exam;
using BasicFertil.View.Profile;
using BasicFertil.View.Menstruation;
using BasicFertil.View.Pregnancy;
using BasicFertil.View.Reaction;
using BasicFertil.View.Exam.Chart;
using BasicFertil.View.ReversedStack;
using BasicFertil.View.ReversedStack.UseCase;
using BasicFertil.View.Menstruation.Chart;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class Root : Xamarin.Forms.ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
    }
}
