/*
 * Builds the Root page's layout for the configuration with a disc. A product panel and a motor
 * panel sit side by side inside a base frame, and a disc panel sits in a separate column. Each
 * element is created, placed in its cell with NaCelula, and added to grids whose star sizes are
 * parsed by Colunas and Linhas. Every binding uses the page itself as its source, so paths start
 * at ModeloApresentacao whatever the BindingContext is. Ligado prefixes the controller path for
 * numeric readouts.
 */
using System;
using System.Collections.Generic;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View;
using BasicFertil.Core.ViewModel;
using BasicFertil.Conversor;
using Xamarin.Forms;
using BasicFertil.Core.Estados;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using BasicFertil.Traducao;
using System.Drawing;
using Size = Xamarin.Forms.Size;
using Void = Verion.Void;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
        /// <summary>
        /// Creates a new element tree on every call. Nothing is cached, so repeated calls never
        /// share views or bindings.
        /// </summary>
        private Grid CriarTemplateConfiguracaoComDisco()
        {
            // Row 7, column 1, spanning 5 columns: that is columns 1 to 5 of the 7-column product
            // grid (0.150+0.020+0.375+0.020+0.235 = 0.8 of the width), in the tallest row
            // (0.242*).
            var frmBtnTanque = NaCelula(new Frame
            {
                StyleId = "frmBtnTanque",
                StyleClass = new List<string> { "FrameBtnConfigurar" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.ConfiguracaoRootTanque
                }
            }, 7, 1, 5);
            // The frame's background follows a state value, turned into a colour by the converter
            // looked up under that key.
            frmBtnTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", converter: ObterConversor("ConverterNodoBranco"), source: this));
            var toqueTanque = new TapGestureRecognizer();
            // The frame has no command of its own. The tap recognizer supplies the bound command,
            // which makes the frame act as a button.
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao. BtnTanqueDoProduto", source: this));
            frmBtnTanque.GestureRecognizers.Add(toqueTanque);

            // Star values are relative weights, so only their proportions matter. The seven
            // columns add up to 1.0, and the nine rows add up to 1.002.
            var gridProduto = new Grid
            {
                ColumnDefinitions = Colunas("0.100*, 0.150*, 0.020*, 0.375*, 0.020*, 0.235*, 0.100*"),
                RowDefinitions = Linhas("0.095*, 0.114*, 0.076*, 0.114*, 0.076*, 0.114*, 0.076*, 0.242*, 0.095*"),
                Children =
                {
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte24BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootProduto
                    }, 1, 1, 5),
                    NaCelula(new ImageVerion
                    {
                        Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_teorica.png")
                    }, 3, 1),
                    NaCelula(Ligado(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte24BoldCenter" },
                    }, "Configuracao.DoseTeorica", "{0:N2}"), 3, 3),
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte18BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootDoseSigla
                    }, 3, 5),
                    NaCelula(new ImageVerion
                    {
                        Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_real.png")
                    }, 5, 1),
                    NaCelula(Ligado(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte24BoldCenter" },
                    }, "DoseAplicada", "{0:N2}"), 5, 3),
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte18BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootDoseSigla
                    }, 5, 5),
                    frmBtnTanque
                }
            };

            // The product panel goes in column 0 of the base grid, and the motor panel goes in
            // column 2. The narrow column 1 (0.059*) stays empty as a gap between them.
            var frmProduto = NaCelula(new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gridProduto
            }, 0, 0, 1, 9);

            // Placed at row 1, spanning columns 1 to 5, in the tall 0.530* row of the motor grid.
            var btnMotor = NaCelula(new BotaoNodo(), 1, 1, 5);
            btnMotor.SetBinding(BotaoNodo.ComandoProperty,
                new Binding("ModeloApresentacao.BtnMotores", source: this));
            // EstaPressionado is driven by the converter looked up under that key, applied to the
            // motor button state.
            btnMotor.SetBinding(BotaoNodo.EstaPressionadoProperty,
                new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnMotor1", converter: ObterConversor("conversorEstadosDoBotaoParaBooleano"), source: this));
            btnMotor.SetValue(BotaoNodo.ImagemProperty, "BasicFertil.Imagens.img_motor.png");
            // The motor and disc buttons both pass "1" as their command parameter.
            btnMotor.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            // The Tapped handler is attached in addition to the bound command, so a tap reaches
            // both.
            btnMotor.Tapped += TapRootMotor;
            btnMotor.SetValue(BotaoNodo.TextoProperty, ListaTextos.ConfiguracaoRootMotor);

            // Uses the same seven column weights as the product grid, so the icon, value and unit
            // columns line up across the two panels.
            var gridMotor = new Grid
            {
                ColumnDefinitions = Colunas("0.100*, 0.150*, 0.020*, 0.375*, 0.020*, 0.235*, 0.100*"),
                RowDefinitions = Linhas("0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*"),
                Children =
                {
                    btnMotor,
                    NaCelula(new ImageVerion
                    {
                        Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_real.png"),
                        VerticalOptions = LayoutOptions.Center
                    }, 3, 1),
                    NaCelula(Ligado(new ProportionalLabel
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        StyleClass = new List<string> { "Fonte24Bold" },
                        VerticalOptions = LayoutOptions.Center
                    }, "DoseAplicada", "{0:N2}"), 3, 3),
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte18BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootDoseSigla
                    }, 3, 5),
                    NaCelula(new ImageVerion
                    {
                        Source = ImageSource.FromFile("BasicFertil.Imagens.icone_giros_motor.png"),
                        VerticalOptions = LayoutOptions.Center
                    }, 5, 1),
                    NaCelula(Ligado(new ProportionalLabel
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        StyleClass = new List<string> { "Fonte24Bold" },
                        VerticalOptions = LayoutOptions.Center
                    }, "RpmDoMotor", "{0:N0}"), 5, 3),
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte18BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootRpm
                    }, 5, 5)
                }
            };

            var frmMotor = NaCelula(new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gridMotor
            }, 0, 2, 1, 9);

            // The base frame takes cell (0,0) of the outer grid: the 0.478* column and the 0.846*
            // row.
            var frmBase = NaCelula(new Frame
            {
                StyleClass = new List<string> { "FrameBase" },
                Content = new Grid
                {
                    ColumnDefinitions = Colunas("0.294*, 0.059*, 0.294*"),
                    RowDefinitions = Linhas("1*"),
                    Children = { frmProduto, frmMotor }
                }
            }, 0, 0);

            // Configured like the motor button, but bound to the disc command and the disc state,
            // with its own image, text and handler.
            var btnDisco = NaCelula(new BotaoNodo(), 1, 1, 5);
            btnDisco.SetBinding(BotaoNodo.ComandoProperty,
                new Binding("ModeloApresentacao.BtnDisco", source: this));
            btnDisco.SetBinding(BotaoNodo.EstaPressionadoProperty,
                new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnDisco", converter: ObterConversor("conversorEstadosDoBotaoParaBooleano"), source: this));
            btnDisco.SetValue(BotaoNodo.ImagemProperty, "BasicFertil.Imagens.img_disco.png");
            btnDisco.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            btnDisco.Tapped += TapRootDisco;
            btnDisco.SetValue(BotaoNodo.TextoProperty, ListaTextos.ConfiguracaoRootDisco);

            // The column weights differ slightly from the motor grid (0.019/0.377 instead of
            // 0.020/0.375). Each set still adds up to 1.0.
            var gridDisco = new Grid
            {
                ColumnDefinitions = Colunas("0.100*, 0.150*, 0.019*, 0.377*, 0.019*, 0.235*, 0.100*"),
                RowDefinitions = Linhas("0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*"),
                Children =
                {
                    btnDisco,
                    NaCelula(new ImageVerion
                    {
                        Source = ImageSource.FromFile("BasicFertil.Imagens.icone_giros_motor.png"),
                        VerticalOptions = LayoutOptions.Center
                    }, 3, 1),
                    NaCelula(new ProportionalLabel
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        StyleClass = new List<string> { "Fonte24Bold" },
                        Text = "215",
                        VerticalOptions = LayoutOptions.Center
                    }, 3, 3),
                    NaCelula(new ProportionalLabel
                    {
                        StyleClass = new List<string> { "Fonte18BoldCenter" },
                        Text = ListaTextos.ConfiguracaoRootRpm
                    }, 3, 5)
                }
            };

            // Sits in column 2 of the outer grid. Outer column 1 (0.304*) and the whole 0.154*
            // bottom row are left without children.
            var frmDisco = NaCelula(new Frame
            {
                StyleId = "frmDisco",
                StyleClass = new List<string> { "FrameBase" },
                Content = NaCelula(new Frame
                {
                    Content = gridDisco
                }, 1, 1)
            }, 0, 2);

            // The returned grid holds only the base frame and the disc frame. Everything else is
            // nested inside them.
            return new Grid
            {
                ColumnDefinitions = Colunas("0.478*, 0.304*, 0.217*"),
                RowDefinitions = Linhas("0.846*,0.154*"),
                Children = { frmBase, frmDisco }
            };
        }

        /// <summary>
        /// Sets the Grid attached properties and returns the same instance, so placement fits
        /// inside collection initializers. Note the order: row, column, then column span, then row
        /// span. For example, (e, 7, 1, 5) means row 7, column 1, spanning 5 columns and 1 row.
        /// </summary>
        private static T NaCelula<T>(T elemento, int linha, int coluna, int colunas = 1, int linhas = 1) where T : BindableObject
        {
            Grid.SetRow(elemento, linha);
            Grid.SetColumn(elemento, coluna);
            // A span of 1 or less leaves the span unset, which keeps the Grid default of 1. Zero
            // or negative values therefore never reach SetColumnSpan or SetRowSpan.
            if (colunas > 1)
                Grid.SetColumnSpan(elemento, colunas);
            if (linhas > 1)
                Grid.SetRowSpan(elemento, linhas);
            return elemento;
        }

        // O rótulo mostra o valor do controlador do Root nesse caminho.
        private ProportionalLabel Ligado(ProportionalLabel rotulo, string caminho, string formato)
        {
            // With source set to the page, the path resolves from Root itself, for example
            // "ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada". The format string is
            // applied to the bound value: with "{0:N2}", 12.5 shows as "12.50", and with "{0:N0}",
            // 1234.6 shows as "1,235" (separators follow the current culture).
            rotulo.SetBinding(ProportionalLabel.TextProperty,
                new Binding("ModeloApresentacao.ControladorDoFertilViewModel." + caminho, stringFormat: formato, source: this));
            return rotulo;
        }

        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            // Parses a comma-separated list of lengths such as "0.100*, 0.150*" with the type
            // converter Xamarin.Forms uses for XAML attribute values. Each call creates new
            // ColumnDefinition objects, so collections are never shared between grids.
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static RowDefinitionCollection Linhas(string definicao)
        {
            // Parses row lengths the same way as Colunas, for example "1*" gives a single row that
            // fills the height.
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }
    }
}
