/*
 * Builds in code the control tree for one tank operation card and returns it. The card is an outer
 * frame whose grid holds three bands: a product area with the tank gauge, the real and theoretical
 * dose readouts and two rate labels, then a row of two disc frames, then four section labels. Live
 * values are bound to paths under `ModeloApresentacao` with `root` as the explicit binding source,
 * so they do not depend on the card's BindingContext. Colours and converters come from `Recurso`,
 * which looks in `root`'s resources first and then in the application's. All grids are sized from
 * star-weight strings parsed by `Colunas` and `Linhas`.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using System;
using System.Collections.Generic;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        private sealed partial class OperacaoTanqueTaxaVariadaComDiscoComCorte : ComponentScope
        {
            /// <summary>
            /// Each call creates a new, independent tree with its own name scope. Repeated calls
            /// never share controls or clash on registered names.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Frame principal da operação
                var frmTemplate = new Frame
                {
                    BackgroundColor = (Color)Recurso("BgFrameTanque"),
                    StyleClass = new List<string> { "FramePadraoOperacao" }
                };

                // Star weights are relative. Column 1 gets 0.474 / 0.999, about 47% of the width.
                // Rows 0, 2 and 4 hold the product, disc and section bands, and rows 1, 3 and 5
                // are spacers.
                var gridTemplate = new Grid
                {
                    ColumnDefinitions = Colunas("0.021*, 0.474*, 0.009*, 0.474*, 0.021*"),
                    RowDefinitions = Linhas("0.673*, 0.021*, 0.064*, 0.042*, 0.136*, 0.042*")
                };

                // Área do produto
                var frmProduto = new Frame
                {
                    StyleClass = new List<string> { "FramePadraoProduto" }
                };
                Grid.SetRow(frmProduto, 0);
                Grid.SetColumn(frmProduto, 0);
                // The product band spans all five columns, including the 0.021 side margins. The
                // sections grid further down spans only columns 1 to 3.
                Grid.SetColumnSpan(frmProduto, 5);

                // Column 1 holds the doses, column 3 the tank and column 5 the rate labels. The
                // even columns are gaps.
                var gridProduto = new Grid
                {
                    ColumnDefinitions = Colunas("0.021*, 0.268*, 0.036*, 0.349*, 0.036*, 0.268*,0.025*"),
                    RowDefinitions = Linhas("0.235*, 0.215*, 0.101*, 0.215*, 0.235*")
                };

                // Tanque
                var frmOperacaoTanque = new Frame();
                // No row is set, so the frame starts at row 0 and covers all five rows of the
                // product grid.
                Grid.SetRowSpan(frmOperacaoTanque, 5);
                Grid.SetColumn(frmOperacaoTanque, 3);
                // The tank frame's background follows the button state through the
                // "ConverterNodoBranco" converter. If that resource is missing, the cast yields
                // null and the binding applies no conversion.
                frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque",
                        converter: (IValueConverter)Recurso("ConverterNodoBranco"),
                        source: root));
                frmOperacaoTanque.HasShadow = false;

                // No columns are defined, so there is one column. The thin top row is left empty
                // above the gauge in row 1.
                var gridTanque = new Grid
                {
                    RowDefinitions = Linhas("0.043*,0.938*")
                };

                var tankSpreader = new TankSpreaderUI();
                Grid.SetRow(tankSpreader, 1);
                // The gauge reads the current level from `TankCurrent` and its full scale from the
                // configured `CapacidadeDoTanque`.
                tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty,
                    new Binding("ModeloApresentacao.TankCurrent", source: root));
                tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty,
                    new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: root));

                // A tap on the gauge itself runs `BtnTanqueOperacao` with no command parameter.
                var tapTankSpreader = new TapGestureRecognizer();
                tapTankSpreader.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("ModeloApresentacao.BtnTanqueOperacao", source: root));
                tankSpreader.GestureRecognizers.Add(tapTankSpreader);
                gridTanque.Children.Add(tankSpreader);

                // This transparent frame is added after the gauge and spans both rows, so it is
                // drawn above the gauge and covers the whole tank area, including the top strip.
                var frmToqueTanque = new Frame
                {
                    BackgroundColor = Color.Transparent
                };
                Grid.SetRowSpan(frmToqueTanque, 2);

                // The parameter "1" lets `BtnTanqueOperacao` tell this overlay tap apart from the
                // parameterless tap on the gauge.
                var tapToqueTanque = new TapGestureRecognizer
                {
                    CommandParameter = "1"
                };
                tapToqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("ModeloApresentacao.BtnTanqueOperacao", source: root));
                // Besides the bound command, the overlay's Tapped event also calls
                // `root.TapRootTanque`.
                tapToqueTanque.Tapped += root.TapRootTanque;
                frmToqueTanque.GestureRecognizers.Add(tapToqueTanque);
                gridTanque.Children.Add(frmToqueTanque);

                frmOperacaoTanque.Content = gridTanque;
                gridProduto.Children.Add(frmOperacaoTanque);

                // Doses
                var frmDoses = new Frame
                {
                    StyleClass = new List<string> { "FramePadraoProduto" }
                };
                Grid.SetRow(frmDoses, 1);
                Grid.SetRowSpan(frmDoses, 3);
                Grid.SetColumn(frmDoses, 1);

                // Columns are icon, gap, value, gap and unit. The real dose is in row 0 and the
                // theoretical dose in row 2, with row 1 as a spacer.
                var gridDoses = new Grid
                {
                    ColumnDefinitions = Colunas("0.184*, 0.026*, 0.476*, 0.026*, 0.288*"),
                    RowDefinitions = Linhas("0.291*, 0.190*, 0.291*")
                };

                var imgDoseReal = new ImageVerion
                {
                    Source = "BasicFertil.Imagens.icone_dose_real.png"
                };
                Grid.SetRow(imgDoseReal, 0);
                Grid.SetColumn(imgDoseReal, 0);
                gridDoses.Children.Add(imgDoseReal);

                var lblDoseReal = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte38BoldCenter" }
                };
                // N2 gives two decimals with group separators in the current culture. For example,
                // 1234.5 shows as "1,234.50" under en-US.
                lblDoseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: root));
                Grid.SetRow(lblDoseReal, 0);
                Grid.SetColumn(lblDoseReal, 2);
                gridDoses.Children.Add(lblDoseReal);

                // The unit text is fixed rather than bound, and both dose rows show the same unit.
                var lblDoseRealSigla = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDoseSigla
                };
                Grid.SetRow(lblDoseRealSigla, 0);
                Grid.SetColumn(lblDoseRealSigla, 4);
                gridDoses.Children.Add(lblDoseRealSigla);

                var imgDoseTeorica = new ImageVerion
                {
                    Source = "BasicFertil.Imagens.icone_dose_teorica.png"
                };
                Grid.SetRow(imgDoseTeorica, 2);
                Grid.SetColumn(imgDoseTeorica, 0);
                gridDoses.Children.Add(imgDoseTeorica);

                var lblDoseTeorica = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte38BoldCenter" }
                };
                // The theoretical dose comes from the configuration object, while the real dose
                // comes from the controller's `DoseAplicada`.
                lblDoseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: root));
                Grid.SetRow(lblDoseTeorica, 2);
                Grid.SetColumn(lblDoseTeorica, 2);
                gridDoses.Children.Add(lblDoseTeorica);

                var lblDoseTeoricaSigla = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDoseSigla
                };
                Grid.SetRow(lblDoseTeoricaSigla, 2);
                Grid.SetColumn(lblDoseTeoricaSigla, 4);
                gridDoses.Children.Add(lblDoseTeoricaSigla);

                frmDoses.Content = gridDoses;
                gridProduto.Children.Add(frmDoses);

                // Botões de taxa
                var frmTaxaFixa = new Frame
                {
                    BackgroundColor = (Color)Recurso("BgFrameTanque"),
                    StyleClass = new List<string> { "FrameBtnDose" }
                };
                // Rows 1 and 3 of column 5 line up with the real and theoretical dose rows of the
                // dose frame, which spans rows 1 to 3.
                Grid.SetRow(frmTaxaFixa, 1);
                Grid.SetColumn(frmTaxaFixa, 5);
                // The rate frames hold only a static label, with no binding or gesture set here.
                frmTaxaFixa.Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootTaxaFixa
                };
                gridProduto.Children.Add(frmTaxaFixa);

                var frmTaxaVariada = new Frame
                {
                    BackgroundColor = (Color)Recurso("BgFrameTanque"),
                    StyleClass = new List<string> { "FrameBtnDose" }
                };
                Grid.SetRow(frmTaxaVariada, 3);
                Grid.SetColumn(frmTaxaVariada, 5);
                frmTaxaVariada.Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootTaxaVariada
                };
                gridProduto.Children.Add(frmTaxaVariada);

                frmProduto.Content = gridProduto;
                gridTemplate.Children.Add(frmProduto);

                // Discos
                var frmDiscos = new Frame
                {
                    StyleClass = new List<string> { "FramePadraoProduto" }
                };
                Grid.SetRow(frmDiscos, 2);
                Grid.SetColumn(frmDiscos, 0);
                Grid.SetColumnSpan(frmDiscos, 5);

                // The two equal 0.296 outer columns centre the pair of 0.193 disc columns, which
                // are split by a 0.021 gap.
                var gridDiscos = new Grid
                {
                    ColumnDefinitions = Colunas("0.296*, 0.193*, 0.021*, 0.193*, 0.296*"),
                    RowDefinitions = Linhas("1*")
                };

                // The disc frames are given no content here, so their look comes only from the
                // "FrameDiscoTanque" style class.
                var frmDiscoEsquerdo = new Frame
                {
                    StyleClass = new List<string> { "FrameDiscoTanque" }
                };
                Grid.SetColumn(frmDiscoEsquerdo, 1);
                gridDiscos.Children.Add(frmDiscoEsquerdo);

                var frmDiscoDireito = new Frame
                {
                    StyleClass = new List<string> { "FrameDiscoTanque" }
                };
                Grid.SetColumn(frmDiscoDireito, 3);
                gridDiscos.Children.Add(frmDiscoDireito);

                frmDiscos.Content = gridDiscos;
                gridTemplate.Children.Add(frmDiscos);

                // Seções
                var gridSecoes = new Grid
                {
                    ColumnDefinitions = Colunas("0.243*, 0.009*, 0.243*, 0.009*, 0.243*, 0.009*, 0.243*")
                };
                // Row 4 of the outer grid, inset to columns 1 to 3, so the sections do not reach
                // the side margins.
                Grid.SetRow(gridSecoes, 4);
                Grid.SetColumn(gridSecoes, 1);
                Grid.SetColumnSpan(gridSecoes, 3);

                gridSecoes.Children.Add(Secao(0, ListaTextos.OperacaoRootSecao1));
                gridSecoes.Children.Add(Secao(2, ListaTextos.OperacaoRootSecao2));
                // The last two sections take literal labels instead of translated texts.
                gridSecoes.Children.Add(Secao(4, "11"));
                gridSecoes.Children.Add(Secao(6, "12"));

                gridTemplate.Children.Add(gridSecoes);

                frmTemplate.Content = gridTemplate;

                // The scope is attached to the outer frame, so a name lookup on this card can find
                // the tank frame and the gauge.
                var nomes = new NameScope();
                NameScope.SetNameScope(frmTemplate, nomes);
                ((INameScope)nomes).RegisterName("frmOperacaoTanque", frmOperacaoTanque);
                // The element also carries its name in StyleId, unless a StyleId was already set.
                if (frmOperacaoTanque.StyleId == null)
                    frmOperacaoTanque.StyleId = "frmOperacaoTanque";
                ((INameScope)nomes).RegisterName("tankSpreader", tankSpreader);
                if (tankSpreader.StyleId == null)
                    tankSpreader.StyleId = "tankSpreader";

                return frmTemplate;
            }

            /// <summary>
            /// Returns a styled frame with a centred label, already placed in the given column. The
            /// caller adds it to a grid. With no row definitions in that grid, the frame lands in
            /// its single implicit row.
            /// </summary>
            private static Frame Secao(int coluna, string texto)
            {
                var frmSecao = new Frame
                {
                    StyleClass = new List<string> { "FrameVerdeSemBordas", "FramePadraoOperacao" },
                    Content = new ProportionalLabel
                    {
                        StyleClass = new List<string> { "LabelBranco", "Fonte20Center" },
                        Text = texto
                    }
                };
                Grid.SetColumn(frmSecao, coluna);
                return frmSecao;
            }

            /// <summary>
            /// When a key exists in both dictionaries, the page's value wins. Returns null if
            /// neither dictionary has the key, and callers cast the result directly.
            /// </summary>
            private object Recurso(string chave)
            {
                object valor;
                // Both checks guard against a null dictionary. `Application.Current` can be null
                // outside a running application.
                if (root.Resources != null && root.Resources.TryGetValue(chave, out valor))
                    return valor;
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(chave, out valor))
                    return valor;
                return null;
            }

            /// <summary>
            /// Uses the converter XAML uses for ColumnDefinitions. The text "0.5*, 1*" gives two
            /// star columns weighted 1:2, spaces after commas are optional, and a malformed entry
            /// makes the converter throw.
            /// </summary>
            private static ColumnDefinitionCollection Colunas(string definicao)
            {
                return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }

            private static RowDefinitionCollection Linhas(string definicao)
            {
                // Same parsing as `Colunas`, producing row definitions instead.
                return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }
        }
    }
}
