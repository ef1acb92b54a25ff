/*
 * Builds the Root page's navigation screen in code. It shows a map with the vehicle, three
 * operation indicators laid over the map, a bottom bar of zoom and centering buttons, and a
 * right-hand bar holding a power button. CriarTelaNavegacao assembles nested grids from the
 * innermost controls outward and returns the outermost grid. CriarBotaoNavegacao builds each
 * bottom-bar button. LigarAoRoot gives every binding the same source, RootView, and every path
 * passed to it starts at RootView's ModeloApresentacao. No state is kept here: values are either
 * fixed when the controls are built or flow in through bindings.
 */
namespace BasicFertil.View
{
    using BasicFertil.Core.ViewModel;
    using BasicFertil.Traducao;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Verion.Presentation.View;
    using Verion.Presentation.View.Components.XamarinForms;
    using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
    using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
    using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes;
    using Verion.Presentation.View.UseCase;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>Página Root: mapa da operação com indicadores e navegação.</summary>
    public partial class Root :
        ContentPage,
        PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Returns a two-column grid with the map area (gradeMapa) in column 0, sized 0.887, and
        /// the right bar (barraDireita) in column 1, sized 0.113.
        /// </summary>
        private Grid CriarTelaNavegacao()
        {
            // The map sits at row 0, column 0 and spans 5 rows and 5 columns, which covers the
            // whole five-by-five gradeMapa. The indicators and the bottom bar are therefore laid
            // over it.
            var mapa = new ShapeFromResourceUI
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ShowVehicle = true
            };
            Grid.SetRow(mapa, 0);
            Grid.SetRowSpan(mapa, 5);
            Grid.SetColumn(mapa, 0);
            Grid.SetColumnSpan(mapa, 5);
            // Vehicle movement is fixed on here. Perspective, position, heading, shape, view mode
            // and zoom all follow the view model through bindings.
            mapa.SetValue(ShapeFromResourceUI.MoveVehicleProperty, true);
            mapa.SetBinding(ShapeFromResourceUI.PerspectiveProperty, LigarAoRoot("ModeloApresentacao.GuiderPerspectiva"));
            mapa.SetBinding(ShapeFromResourceUI.PositionProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.PosicaoGPS"));
            mapa.SetBinding(ShapeFromResourceUI.RotationProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.PosicaoGPSHeading"));
            // The path uses index 0, so only the first map of the work planning is ever drawn.
            mapa.SetBinding(ShapeFromResourceUI.ShapeProperty, LigarAoRoot("ModeloApresentacao.SessaoUsuario.PlanejamentoTrabalho.MapasPlanejamentoTrabalho[0].Mapa"));
            mapa.SetBinding(ShapeFromResourceUI.ViewModeProperty, LigarAoRoot("ModeloApresentacao.GuideModoNavegacao"));
            mapa.SetBinding(ShapeFromResourceUI.ZoomProperty, LigarAoRoot("ModeloApresentacao.GuideZoom"));

            // The three indicators go to rows 0, 2 and 4 of gradeIndicadores. Rows 1 and 3 (0.036
            // each) are gaps between them.
            var indicadorVelocidade = new IndicadorDeOperacao { BackgroundColor = Color.Red };
            Grid.SetRow(indicadorVelocidade, 0);
            indicadorVelocidade.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Velocidade);
            indicadorVelocidade.SetBinding(IndicadorDeOperacao.ValorProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.Velocidade"));

            var indicadorDose = new IndicadorDeOperacao { BackgroundColor = Color.White };
            Grid.SetRow(indicadorDose, 2);
            indicadorDose.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Dose);
            indicadorDose.SetBinding(IndicadorDeOperacao.ValorProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada"));

            var indicadorArea = new IndicadorDeOperacao { BackgroundColor = Color.White };
            Grid.SetRow(indicadorArea, 4);
            indicadorArea.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Area);
            indicadorArea.SetBinding(IndicadorDeOperacao.ValorProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.Area"));

            // Placed in column 3 of gradeMapa (0.161) and spanning rows 1 and 2 (0.266 and 0.021),
            // along the right side of the map.
            var gradeIndicadores = new Grid
            {
                RowDefinitions = Linhas(0.309, 0.036, 0.309, 0.036, 0.309)
            };
            Grid.SetRow(gradeIndicadores, 1);
            Grid.SetRowSpan(gradeIndicadores, 2);
            Grid.SetColumn(gradeIndicadores, 3);
            gradeIndicadores.Children.Add(indicadorVelocidade);
            gradeIndicadores.Children.Add(indicadorDose);
            gradeIndicadores.Children.Add(indicadorArea);

            // The 17 columns alternate 0.019 gaps with eight 0.109 slots at odd indices 1 to 15.
            // Buttons sit in row 1, the 0.775 middle band between two 0.113 margins.
            var barraNavegacao = new Grid
            {
                Background = new SolidColorBrush(Color.Silver),
                ColumnDefinitions = Colunas(0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019, 0.109, 0.019),
                RowDefinitions = Linhas(0.113, 0.775, 0.113)
            };
            Grid.SetRow(barraNavegacao, 4);
            Grid.SetColumn(barraNavegacao, 0);
            Grid.SetColumnSpan(barraNavegacao, 5);
            // Columns 5, 7 and 11 are the third, fourth and sixth slots, and the other slots stay
            // empty. Both zoom buttons bind the same IGuideZoom command and differ only by the
            // string parameter, "5" or "-5".
            barraNavegacao.Children.Add(CriarBotaoNavegacao(5, "ModeloApresentacao.IGuideZoom", "BasicFertil.Imagens.zoom_mais.png", "5", ListaTextos.RootNavegacaoZoomIn));
            barraNavegacao.Children.Add(CriarBotaoNavegacao(7, "ModeloApresentacao.IGuideZoom", "BasicFertil.Imagens.zoom_menos.png", "-5", ListaTextos.RootNavegacaoZoomOut));
            // Passing a null parameter makes CriarBotaoNavegacao leave the command parameter unset
            // for the centering button.
            barraNavegacao.Children.Add(CriarBotaoNavegacao(11, "ModeloApresentacao.IGuideModoNavegacao", "BasicFertil.Imagens.icone_centralizar.png", null, ListaTextos.RootNavegacaoFixar));

            var gradeMapa = new Grid
            {
                ColumnDefinitions = Colunas(0.008, 0.161, 0.667, 0.161, 0.004),
                RowDefinitions = Linhas(0.208, 0.266, 0.021, 0.320, 0.185)
            };
            Grid.SetColumn(gradeMapa, 0);
            // Children added later draw on top, so the map must be added before the indicators and
            // the bar to stay beneath them.
            gradeMapa.Children.Add(mapa);
            gradeMapa.Children.Add(gradeIndicadores);
            gradeMapa.Children.Add(barraNavegacao);

            var botaoPower = new BotaoPower();
            // Row 11 of barraDireita is its sixth and last 0.143 slot, and column 1 is the 0.846
            // middle column.
            Grid.SetRow(botaoPower, 11);
            Grid.SetColumn(botaoPower, 1);
            // The same button triggers IniciarPararSimulacao and shows Simulando as its on state.
            botaoPower.SetBinding(BotaoPower.ComandoProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.IniciarPararSimulacao"));
            botaoPower.SetBinding(BotaoPower.LigadoProperty, LigarAoRoot("ModeloApresentacao.ControladorDoFertilViewModel.Simulando"));

            var barraDireita = new Grid
            {
                ColumnDefinitions = Colunas(0.077, 0.846, 0.077),
                RowDefinitions = Linhas(0.020, 0.143, 0.021, 0.143, 0.021, 0.143, 0.021, 0.143, 0.021, 0.143, 0.021, 0.143, 0.018),
                StyleClass = new List<string> { "GridBarraDireita" }
            };
            Grid.SetColumn(barraDireita, 1);
            barraDireita.Children.Add(botaoPower);

            var gradePrincipal = new Grid
            {
                ColumnDefinitions = Colunas(0.887, 0.113)
            };
            gradePrincipal.Children.Add(gradeMapa);
            gradePrincipal.Children.Add(barraDireita);
            return gradePrincipal;
        }

        /// <summary>
        /// Builds a button for row 1 of barraNavegacao at the given column, bound to the command at
        /// caminhoComando. imagem is stored as a resource name string, and every button uses the
        /// image-with-text type.
        /// </summary>
        private BotaoComImagem CriarBotaoNavegacao(int coluna, string caminhoComando, string imagem, string parametro, string texto)
        {
            var botao = new BotaoComImagem();
            Grid.SetRow(botao, 1);
            Grid.SetColumn(botao, coluna);
            botao.SetBinding(BotaoComImagem.ComandoProperty, LigarAoRoot(caminhoComando));
            botao.SetValue(BotaoComImagem.ImagemProperty, imagem);
            // Skipping SetValue when the parameter is null keeps the property's default value
            // instead of storing null.
            if (parametro != null)
            {
                botao.SetValue(BotaoComImagem.ParamentroComandoProperty, parametro);
            }
            botao.SetValue(BotaoComImagem.TextoProperty, texto);
            botao.SetValue(BotaoComImagem.TipoBotaoProperty, EnumBotaoComImagem.ImagemComTexto);
            return botao;
        }

        /// <summary>
        /// Setting source makes the binding ignore the control's BindingContext, so the path is
        /// resolved against RootView whatever context the control inherits.
        /// </summary>
        private Binding LigarAoRoot(string caminho)
        {
            return new Binding(caminho, source: RootView);
        }
    }
}
