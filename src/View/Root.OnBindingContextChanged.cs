/*
 * Relinks the page's camera and navigation links after a binding-context change, but only when
 * either root object differs from the ones recorded last time.
 */
using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            object[] parentValues = new object[] { CameraConteiner.Root, NavigationConteiner.Root };
            bool hasParentValuesChanged = false;
            for (int index = 0; index < parentValues.Length; index++)
            {
                // This is a reference comparison, so an equal but distinct root object still
                // counts as a change.
                if (currentParentValues[index] == parentValues[index])
                    continue;

                hasParentValuesChanged = true;
                break;
            }

            if (hasParentValuesChanged)
            {
                // These roots are stored before relinking, so the next call compares against them.
                currentParentValues = parentValues;

                if (camera.Enabled)
                {
                    camera.Enabled = false;
                    camera.Link.Unlink();
                }

                if (navigation.Enabled)
                {
                    navigation.Enabled = false;
                    navigation.Link.Unlink();
                }

                // With a null context, both links stay unlinked. A later non-null context relinks
                // them only if a root has also changed.
                if (BindingContext != null)
                {
                    camera.Link.Link();
                    camera.Enabled = true;

                    navigation.Link.Link();
                    navigation.Enabled = true;
                }
            }
        }
    }
}
