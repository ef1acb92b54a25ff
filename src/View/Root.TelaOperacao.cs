/*
 * Builds the operation screen of the root page in code as a two-column grid. The wider left column
 * holds a framed row of three indicators (speed, area, productivity) above a presenter whose
 * template comes from a selector resource. The narrow right column is a button bar with a dose
 * button and a start/stop button. LoadDataTemplate finds the "RootView" element and the selector
 * resource by walking parentValues, and every binding takes that element as its explicit source.
 * Small static helpers build the indicator grids, icons and labels, and parse star-sized row and
 * column strings.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BasicFertil.View {
    using Controles = global::Verion.Presentation.View.Layout.XamarinForms.Controls;

    public partial class Root : global::Xamarin.Forms.ContentPage, global::Verion.Presentation.View.UseCase.PresenterBase<global::BasicFertil.Core.ViewModel.RootViewModel, global::Verion.Void, global::Verion.Void>, global::Verion.Presentation.View.PresenterHandle {

        private sealed partial class TelaOperacao : ComponentScope {

            internal object LoadDataTemplate() {
                // If no scope in parentValues registers "RootView", this is null and the bindings
                // below get no explicit source.
                var rootView = BuscarPorNome("RootView");

                // Star sizes are proportional, so the operations area takes about 88.7% of the
                // width and the button bar about 11.3%.
                var gridPrincipal = new Grid {
                    ColumnDefinitions = Colunas("0.887*, 0.113*"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Gives the template's root its own name scope, separate from the scopes searched
                // by BuscarPorNome.
                NameScope.SetNameScope(gridPrincipal, new NameScope());
                gridPrincipal.SetBinding(VisualElement.IsVisibleProperty, new Binding("ModeloApresentacao. OperacaoVisivel", source: rootView));

                // Rows 0, 2 and 4 and columns 0 and 2 are only margins: the indicator frame sits
                // in row 1 and the presenter in row 3, both in column 1 (91.4% of the width).
                var gridOperacao = new Grid {
                    ColumnDefinitions = Colunas("0.043*, 0.914*, 0.043*"),
                    RowDefinitions = Linhas("0.121*, 0.118*, 0.052*, 0.615*, 0.095*")
                };
                Grid.SetColumn(gridOperacao, 0);

                var frameIndicadores = new Frame {
                    StyleClass = new List<string> { "FrameCorPadrao", "FramePadraoOperacao" }
                };
                Grid.SetRow(frameIndicadores, 1);
                Grid.SetColumn(frameIndicadores, 1);

                // Indicators go in columns 1, 3 and 5, each 26.2% wide, separated by 4.3% gaps;
                // the middle row (48.9%) holds them.
                var gridIndicadores = new Grid {
                    ColumnDefinitions = Colunas("0.063*, 0.262*, 0.043*, 0.262*, 0.043*, 0.262*, 0.063*"),
                    RowDefinitions = Linhas("0.256*, 0.489*, 0.256*")
                };

                // Each indicator grid uses column 0 for the icon, column 2 for the value and
                // column 4 for a unit label; this one has no unit label.
                var gridVelocidade = CriarGridIndicador("0.184*, 0.073*, 0.306*, 0.073*, 0.363*", 1);
                gridVelocidade.Children.Add(CriarIcone("BasicFertil.Imagens.icone_velocidade_verde.png"));
                var labelVelocidade = CriarLabel(2);
                // The value spans columns 2 to 4 because there is no unit label to share the space
                // with.
                Grid.SetColumnSpan(labelVelocidade, 3);
                // The N2 format shows two decimals, so 12.5 is displayed as "12.50" with the
                // current culture's separators.
                labelVelocidade.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.StatusSensorPosicao.Velocidade", stringFormat: "{0:N2}", source: rootView));
                gridVelocidade.Children.Add(labelVelocidade);
                gridIndicadores.Children.Add(gridVelocidade);

                var gridArea = CriarGridIndicador("0.184*, 0.169*, 0.306*, 0.169*, 0.171*", 3);
                gridArea.Children.Add(CriarIcone("BasicFertil.Imagens.icone_area.png"));
                var labelArea = CriarLabel(2);
                labelArea.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Area", stringFormat: "{0:N2}", source: rootView));
                gridArea.Children.Add(labelArea);
                var labelAreaSigla = CriarLabel(4);
                // The unit text is set once as a fixed value, not bound.
                labelAreaSigla.SetValue(Label.TextProperty, Traducao.ListaTextos.OperacaoRootAreaSigla);
                gridArea.Children.Add(labelAreaSigla);
                gridIndicadores.Children.Add(gridArea);

                var gridProdutividade = CriarGridIndicador("0.184*, 0.096*, 0.306*, 0.096*, 0.318*", 5);
                gridProdutividade.Children.Add(CriarIcone("BasicFertil.Imagens.icone_produtividade.png"));
                var labelProdutividade = CriarLabel(2);
                labelProdutividade.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Produtividade", stringFormat: "{0:N2}", source: rootView));
                gridProdutividade.Children.Add(labelProdutividade);
                var labelProdutividadeSigla = CriarLabel(4);
                labelProdutividadeSigla.SetValue(Label.TextProperty, Traducao.ListaTextos.OperacaoRootProdutividadeSigla);
                gridProdutividade.Children.Add(labelProdutividadeSigla);
                gridIndicadores.Children.Add(gridProdutividade);

                frameIndicadores.Content = gridIndicadores;
                gridOperacao.Children.Add(frameIndicadores);

                var apresentadorControlador = new Controles.ContentPresenter();
                Grid.SetRow(apresentadorControlador, 3);
                Grid.SetColumn(apresentadorControlador, 1);
                // A null lookup result passes through the cast as null; a resource of another type
                // makes the cast throw.
                apresentadorControlador.ItemTemplate = (DataTemplate)BuscarRecurso("operacaoTemplateSelector");
                // The presenter's Value follows TipoControlador, and the selector above is its
                // ItemTemplate.
                apresentadorControlador.SetBinding(Controles.ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.TipoControlador", source: rootView));
                gridOperacao.Children.Add(apresentadorControlador);

                gridPrincipal.Children.Add(gridOperacao);

                // Thirteen rows alternate 2% spacers with 14.3% slots, giving six button slots at
                // odd rows 1 to 11; only rows 9 and 11 are used.
                var gridBarraDireita = new Grid {
                    ColumnDefinitions = Colunas("0.067*, 0.846*, 0.087*"),
                    RowDefinitions = Linhas("0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*"),
                    StyleClass = new List<string> { "GridBarraDireita" }
                };
                Grid.SetRow(gridBarraDireita, 0);
                Grid.SetColumn(gridBarraDireita, 1);

                var botaoDoseTeorica = new Controles.Figma.BotoesComImagem.BotaoComImagem();
                Grid.SetRow(botaoDoseTeorica, 9);
                Grid.SetColumn(botaoDoseTeorica, 1);
                botaoDoseTeorica.SetBinding(Controles.Figma.BotoesComImagem.BotaoComImagem.ComandoProperty, new Binding("ModeloApresentacao.BtnDoseTeorica", source: rootView));
                // default(...) sets the enum member whose value is zero.
                botaoDoseTeorica.SetValue(Controles.Figma.BotoesComImagem.BotaoComImagem.TipoBotaoProperty, default(Controles.Figma.BotoesComImagem.EnumBotaoComImagem));
                gridBarraDireita.Children.Add(botaoDoseTeorica);

                var botaoIniciarParar = new Controles.Figma.BotoesPower.BotaoPower();
                Grid.SetRow(botaoIniciarParar, 11);
                Grid.SetColumn(botaoIniciarParar, 1);
                botaoIniciarParar.SetBinding(Controles.Figma.BotoesPower.BotaoPower.ComandoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.IniciarPararSimulacao", source: rootView));
                // Ligado follows Simulando, so the button's on state tracks the running simulation
                // while the command toggles it.
                botaoIniciarParar.SetBinding(Controles.Figma.BotoesPower.BotaoPower.LigadoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Simulando", source: rootView));
                gridBarraDireita.Children.Add(botaoIniciarParar);

                gridPrincipal.Children.Add(gridBarraDireita);
                return gridPrincipal;
            }

            /// <summary>
            /// Every indicator grid goes in row 1 of the indicator grid, with a single row filling
            /// its height; only the column varies.
            /// </summary>
            private static Grid CriarGridIndicador(string colunas, int coluna) {
                var grid = new Grid {
                    ColumnDefinitions = Colunas(colunas),
                    RowDefinitions = Linhas("1*")
                };
                Grid.SetRow(grid, 1);
                Grid.SetColumn(grid, coluna);
                return grid;
            }

            private static Controles.ImageVerion CriarIcone(string recurso) {
                var icone = new Controles.ImageVerion();
                Grid.SetColumn(icone, 0);
                // The string goes through the same converter that XAML uses for the Source
                // attribute.
                icone.SetValue(Image.SourceProperty, new ImageSourceConverter().ConvertFromInvariantString(recurso));
                return icone;
            }

            private static Controles.ProportionalLabel CriarLabel(int coluna) {
                var label = new Controles.ProportionalLabel();
                Grid.SetColumn(label, coluna);
                label.StyleClass = new List<string> { "Fonte38BoldCenter" };
                return label;
            }

            private static ColumnDefinitionCollection Colunas(string definicao) {
                // Parses the string the way XAML parses a ColumnDefinitions attribute, so "0.887*,
                // 0.113*" yields two star columns; `as` gives null if the converter returns
                // another type.
                return new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao) as ColumnDefinitionCollection;
            }

            private static RowDefinitionCollection Linhas(string definicao) {
                return new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao) as RowDefinitionCollection;
            }

            private object BuscarPorNome(string nome) {
                // parentValues is searched in order and the first element whose name scope knows
                // the name wins; non-bindable values and elements without a name scope are
                // skipped.
                foreach (var valor in parentValues) {
                    if (valor is BindableObject objeto) {
                        var encontrado = NameScope.GetNameScope(objeto)?.FindByName(nome);
                        if (encontrado != null)
                            return encontrado;
                    }
                }
                // Returns null when no scope has the name.
                return null;
            }

            private object BuscarRecurso(string chave) {
                // Resources are searched in parentValues order, checking only VisualElements with
                // a resource dictionary.
                foreach (var valor in parentValues) {
                    if (valor is VisualElement elemento && elemento.Resources != null && elemento.Resources.TryGetValue(chave, out var recurso))
                        return recurso;
                }
                // Application resources are the fallback; the method returns null when neither
                // holds the key.
                var recursosAplicacao = Application.Current?.Resources;
                if (recursosAplicacao != null && recursosAplicacao.TryGetValue(chave, out var recursoAplicacao))
                    return recursoAplicacao;
                return null;
            }
        }
    }
}
