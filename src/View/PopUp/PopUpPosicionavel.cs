/*
 * Positions a popup's content at the center of a reference element, using that element's X and Y
 * plus those of its ancestors up to the enclosing ContentPage. The popup keeps the reference from
 * AtualizarPosicao and repositions on every size allocation. Content that would come within 10
 * units of the popup's bottom or right edge is moved above or left of that point.
 */
using Rg.Plugins.Popup.Pages;

using Verion.Validation;

using Xamarin.Forms;

namespace BasicFertil.View.PopUp
{
    public class PopUpPosicionavel : PopupPage
    {
        VisualElement elementoReferencia;

        public void AtualizarPosicao(
            VisualElement elementoReferencia
            ) => this.elementoReferencia = elementoReferencia;

        protected override void OnSizeAllocated(
            double width,
            double height
            )
        {
            base.OnSizeAllocated(width, height);

            // A null reference leaves the content's translation unchanged.
            PosicionamentoPopUp.Posicionar(this, elementoReferencia);
        }
    }

    public static class PosicionamentoPopUp
    {
        public static void Posicionar(
            PopupPage       content,
            VisualElement   referencedVisualElement
            )
        {
            if (referencedVisualElement == null)
                return;

            Requires.NotNull(content, nameof(content));

            // Resetting keeps repeated layout passes from piling up offsets.
            content.Content.TranslationX = 0;
            content.Content.TranslationY = 0;

            var e = referencedVisualElement as Element;

            do
            {
                if (e is VisualElement bf)
                {
                    content.Content.TranslationX += bf.X;
                    content.Content.TranslationY += bf.Y;
                }

                // The ContentPage's own offset is still added before the walk stops.
                if (e is ContentPage)
                    break;

                e = e.Parent;
            }
            while (e != null);

            if (referencedVisualElement != null)
            {
                // Example: a 100x40 element at (20,300), with no other offsets, gives (70,320).
                content.Content.TranslationX += referencedVisualElement.Width / 2;
                content.Content.TranslationY += referencedVisualElement.Height / 2;
            }

            if (content.Content.TranslationY + content.Content.Height > content.Height - 10)
            {
                content.Content.TranslationY -= content.Content.Height;
            }

            if (content.Content.TranslationX + content.Content.Width > content.Width - 10)
            {
                content.Content.TranslationX -= content.Content.Width;
            }
        }
    }
}
