// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls): internal helpers of the controls.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls
{
    internal static class Apoio
    {
        // BindableProperty of TDono; aoMudar runs on the control after each change.
        public static BindableProperty Propriedade<TDono, T>(string nome, T padrao = default,
            BindingMode modo = BindingMode.OneWay, Action<TDono> aoMudar = null)
            where TDono : BindableObject
        {
            return BindableProperty.Create(nome, typeof(T), typeof(TDono), padrao, modo,
                propertyChanged: aoMudar == null ? null : (b, antigo, novo) => aoMudar((TDono)b));
        }

        public static void AoTocar(Xamarin.Forms.View view, Action acao)
        {
            var toque = new TapGestureRecognizer();
            toque.Tapped += (s, e) => acao();
            view.GestureRecognizers.Add(toque);
        }

        // Image for a file name; an image without a file is hidden.
        public static void MostrarArquivo(Image imagem, string arquivo)
        {
            imagem.Source = string.IsNullOrEmpty(arquivo) ? null : ImageSource.FromFile(arquivo);
            imagem.IsVisible = imagem.Source != null;
        }

        public static void Executar(ICommand comando, object parametro)
        {
            if (comando != null && comando.CanExecute(parametro))
                comando.Execute(parametro);
        }
    }
}
