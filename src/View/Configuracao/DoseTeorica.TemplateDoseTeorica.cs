/*
 * Builds a settings box with a title and two dose rows, each row holding a radio button, a label
 * and a numeric entry, all arranged in a proportional Grid inside a styled Frame. Both entries
 * bind their Number to presentation-model properties of an element named "DoseTeoricaView". That
 * element is found by searching the name scopes of the objects in parentValues.
 */
using System.Collections.Generic;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BasicFertil.View.Configuracao {

	public partial class DoseTeorica : ContentPageComEntryEdit, PresenterBase<DoseTeoricaViewModel, Verion.Void, Verion.Void> {

		private sealed partial class TemplateDoseTeorica {

			/// <summary>
			/// Creates a fresh control tree on every call and returns its root Frame typed as
			/// object.
			/// </summary>
			internal object LoadDataTemplate() {
				Label LabelDoseTeorica = new ProportionalLabel
				{
					StyleClass = new List<string>{ "LabelCaixasConfiguracoes"},
					Text = ListaTextos.DoseTeoricaConfiguracao
				};
				RadioButton DoseTeorica1RadioButton = new RadioButton();
				Label LabelDoseTeorica1 = new ProportionalLabel
				{
					StyleClass = new List<string>{ "Fonte28"},
					Text = ListaTextos.DoseTeoricaDose1,
					VerticalOptions = LayoutOptions.Center
				};

				ProportionalNumericEntry NumDoseTeorica1 = new ProportionalNumericEntry
				{
					Placeholder = ListaTextos.DoseTeoricaDose1,
					StyleClass = new List<string>{ "TextNumericEntry"}
				};
				// The binding source is resolved once, when the template is built. If no name
				// scope yields "DoseTeoricaView", the source is null and the binding uses the
				// entry's own BindingContext instead.
				NumDoseTeorica1.SetBinding(NumericEntry.NumberProperty, new Binding("ModeloApresentacao.NumDoseTeorica", source: BuscarReferencia("DoseTeoricaView")));
				Frame NumDoseTeorica1Entry = new Frame
				{
					StyleClass = new List<string>{ "FrameDoEntry"},
					Content = NumDoseTeorica1
				};
				RadioButton DoseTeorica2RadioButton = new RadioButton();
				Label LabelDoseTeorica2 = new ProportionalLabel
				{
					StyleClass = new List<string>{ "Fonte28"},
					Text = ListaTextos.DoseTeoricaDose2,
					VerticalOptions = LayoutOptions.Center
				};
				ProportionalNumericEntry NumDoseTeorica2 = new ProportionalNumericEntry
				{
					Placeholder = ListaTextos.DoseTeoricaDose2,
					StyleClass = new List<string>{ "TextNumericEntry"}
				};
				// Uses the same lookup as the first entry, but binds to NumDoseTeorica2.
				NumDoseTeorica2.SetBinding(NumericEntry.NumberProperty, new Binding("ModeloApresentacao.NumDoseTeorica2", source: BuscarReferencia("DoseTeoricaView")));
				Frame NumDoseTeorica2Entry = new Frame
				{
					StyleClass = new List<string>{ "FrameDoEntry"},
					Content = NumDoseTeorica2
				};

				// Star sizes are relative. For example, the label column takes 0.450 of the 0.929
				// column total, just under half the width.
				Grid GridDoseTeorica = new Grid
				{
					ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.017*, 0.050*, 0.017*, 0.450*, 0.098*, 0.280*, 0.017*"),
					RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.250*, 0.063*, 0.250*, 0.125*, 0.250*, 0.063*")
				};
				// The title spans all seven columns (0 to 7) of row 0. Rows 2 and 4 put the radio
				// button, label and entry in columns 1, 3 and 5. The even columns and the odd rows
				// act as spacing.
				GridDoseTeorica.Children.Add(LabelDoseTeorica, 0, 7, 0, 1);
				GridDoseTeorica.Children.Add(DoseTeorica1RadioButton, 1, 2);
				GridDoseTeorica.Children.Add(LabelDoseTeorica1, 3, 2);
				GridDoseTeorica.Children.Add(NumDoseTeorica1Entry, 5, 2);
				GridDoseTeorica.Children.Add(DoseTeorica2RadioButton, 1, 4);
				GridDoseTeorica.Children.Add(LabelDoseTeorica2, 3, 4);
				GridDoseTeorica.Children.Add(NumDoseTeorica2Entry, 5, 4);

				Frame FrameDoseTeorica = new Frame
				{
					StyleClass = new List<string>{ "FrameBase" , "FrameGridBase", "FrameCaixasConfiguracao"},
					Content = GridDoseTeorica
				};
				return FrameDoseTeorica;
			}

			/// <summary>
			/// Returns the first match for nome in enumeration order. Values that are not
			/// BindableObject, or that have no name scope, are skipped. Returns null when nothing
			/// matches.
			/// </summary>
			private object BuscarReferencia(string nome) {
				foreach (object valor in parentValues) {
					if (valor is BindableObject objeto) {
						object encontrado = NameScope.GetNameScope(objeto)?.FindByName(nome);
						if (encontrado != null)
							return encontrado;
					}
				}
				return null;
			}
		}
	}
}
