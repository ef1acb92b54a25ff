/*
 * Builds a titled settings box for the product configuration page. It is a styled Frame that wraps
 * a proportional Grid of five columns and six rows. The title runs across the top row, with a
 * section-count row and a motor-count row below it. Both counts are set to the fixed text "1" here
 * and are not bound to the view model.
 */
using System;
using System.Collections.Generic;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View;
using Xamarin.Forms;
using Verion;
using Xamarin.Forms.Xaml;
using BasicFertil.Traducao;
using System.Linq.Expressions;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using BasicFertil.Core.ViewModel.Configuracao;
using Void = Verion.Void;

namespace BasicFertil.View.Configuracao
{
	public partial class ConfigurarProduto : ContentPageComEntryEdit, PresenterBase<ConfigurarProdutoViewModel, Void, Void>
	{
		/// <summary>
		/// Declared as returning object, so a caller needs a cast to use the result as a View;
		/// being static, it reads no page instance state.
		/// </summary>
		private static object CriarCaixaConfiguracoesDoControlador()
		{
			var caixa = new Frame();
			caixa.StyleClass = new List<string> { "FrameBase", "FrameGridBase", "FrameCaixasConfiguracao" };

			var grade = new Grid();
			// The star widths sum to 1.000 (0.016+0.464+0.179+0.325+0.016), so each column takes
			// that fraction of the width: the outer columns are margins, column 1 holds labels,
			// column 2 is a gap and column 3 holds values.
			grade.ColumnDefinitions = new ColumnDefinitionCollection
			{
				new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) },
				new ColumnDefinition { Width = new GridLength(0.464, GridUnitType.Star) },
				new ColumnDefinition { Width = new GridLength(0.179, GridUnitType.Star) },
				new ColumnDefinition { Width = new GridLength(0.325, GridUnitType.Star) },
				new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) }
			};
			// The heights sum to 0.999; rows 1, 3 and 5 stay empty as spacing, while rows 2 and 4
			// carry the two label/value pairs.
			grade.RowDefinitions = new RowDefinitionCollection
			{
				new RowDefinition { Height = new GridLength(0.243, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength(0.090, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
				new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) }
			};

			var titulo = new ProportionalLabel();
			Grid.SetRow(titulo, 0);
			Grid.SetColumn(titulo, 0);
			// Spanning all five columns lets the title extend over the margin columns as well.
			Grid.SetColumnSpan(titulo, 5);
			titulo.StyleClass = new List<string> { "LabelCaixasConfiguracoes" };
			titulo.Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador;
			grade.Children.Add(titulo);

			var quantidadeDeSecoes = new ProportionalLabel();
			Grid.SetRow(quantidadeDeSecoes, 2);
			Grid.SetColumn(quantidadeDeSecoes, 1);
			quantidadeDeSecoes.StyleClass = new List<string> { "Fonte28" };
			quantidadeDeSecoes.Text = ListaTextos.ConfigurarProdutoQuantidadeDeSecoes;
			grade.Children.Add(quantidadeDeSecoes);

			var quantidadeDeSecoesValor = new ProportionalLabel();
			Grid.SetRow(quantidadeDeSecoesValor, 2);
			Grid.SetColumn(quantidadeDeSecoesValor, 3);
			quantidadeDeSecoesValor.IsVisible = true;
			quantidadeDeSecoesValor.StyleClass = new List<string> { "Fonte28BoldCenter" };
			quantidadeDeSecoesValor.Text = "1";
			grade.Children.Add(quantidadeDeSecoesValor);

			var quantidadeDeMotores = new ProportionalLabel();
			Grid.SetRow(quantidadeDeMotores, 4);
			Grid.SetColumn(quantidadeDeMotores, 1);
			quantidadeDeMotores.StyleClass = new List<string> { "Fonte28" };
			quantidadeDeMotores.Text = ListaTextos.ConfigurarProdutoQuantidadeMotores;
			grade.Children.Add(quantidadeDeMotores);

			// Unlike the section count, the motor value sits inside its own styled Frame, so the
			// grid row and column are set on the frame rather than on the inner label.
			var molduraMotores = new Frame();
			Grid.SetRow(molduraMotores, 4);
			Grid.SetColumn(molduraMotores, 3);
			molduraMotores.StyleClass = new List<string> { "FramePadraoProduto" };

			var quantidadeMotores1 = new ProportionalLabel();
			quantidadeMotores1.StyleClass = new List<string> { "Fonte28BoldCenter" };
			quantidadeMotores1.Text = "1";
			molduraMotores.Content = quantidadeMotores1;
			grade.Children.Add(molduraMotores);

			caixa.Content = grade;
			return caixa;
		}
	}
}
