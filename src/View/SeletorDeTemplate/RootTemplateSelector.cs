/*
 * Chooses the root DataTemplate for a screen from an EnumTelaRoot value, mapping the
 * configuration, operation and navigation screens to the three template properties.
 */
using BasicFertil.Core.Estados;
using System;
using Xamarin.Forms;

namespace BasicFertil.SeletorDeTemplate
{
    public class RootTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Operacao
        {
            get;
            set;
        }

        public DataTemplate Configuracao
        {
            get;
            set;
        }

        public DataTemplate Navegacao
        {
            get;
            set;
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is EnumTelaRoot telaRoot)
            {
                switch (telaRoot)
                {
                    case EnumTelaRoot.TELA_CONFIGURACAO:
                        return Configuracao;

                    case EnumTelaRoot.TELA_OPERACAO:
                        return Operacao;

                    case EnumTelaRoot.TELA_NAVEGACAO:
                        return Navegacao;

                    // Any other EnumTelaRoot value, such as an integer cast to the enum, throws
                    // instead of returning a template.
                    default:
                        throw new InvalidOperationException("Template não encontrado");
                }
            }
            else
            {
                // Items that are not an EnumTelaRoot, null included, fall back to the Operacao
                // template.
                return Operacao;
            }
        }
    }
}
