/*
 * Turns every leaf Entry on the page into a launcher for a separate edit screen. Each time the
 * page appears, it walks its first child's logical tree, collects Entries with no logical
 * children, unfocuses them and hooks their Focused event. Focusing one opens that screen as a
 * popup through the navigation controller and writes the returned value back into the Entry. On
 * disappearing, the handlers are detached and the list cleared, so appear and disappear calls must
 * alternate to avoid duplicate handlers.
 */
using BasicFertil.Core.ViewModel.EditarDados;
using BasicFertil.View.EditarDado;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using static Verion.Presentation.View.UseCase.NavigationAction;
using Verion;
using Verion.Validation;

namespace BasicFertil.View
{
  public class ContentPageComEntryEdit : ContentPage
  {
    private readonly NavigationController navigationController;
    public ContentPageComEntryEdit(NavigationController navigationController)
    {
      Requires.NotNull(navigationController,nameof(navigationController));
      this.navigationController = navigationController;
      ListaDeEntrys = new System.Collections.Generic.List<Entry>();
    }
    
    System.Collections.Generic.List<Entry> ListaDeEntrys { get; }

    public void AdicionarERemoverEventoDoEntry(bool adicionarEvento)
    {
      foreach (Entry item in ListaDeEntrys)
      {
        if (adicionarEvento)
          item.Focused += Entry_Focused;
        else
          item.Focused -= Entry_Focused;
      }
    }

    protected override void OnAppearing()
    {     
      // Only the first internal child is scanned, so Entries outside it get no handler.
      PercorrerTodosOsElementosEAdicionarNaLista(InternalChildren[0]);
      AdicionarERemoverEventoDoEntry(true);
      base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
      AdicionarERemoverEventoDoEntry(false);
      ListaDeEntrys.Clear();
      base.OnDisappearing();
    }

    void PercorrerTodosOsElementosEAdicionarNaLista(Element elemento)
    {
      foreach (Element item in elemento.LogicalChildren)
      {
          // An element with logical children is recursed into and never itself tested, so only
          // leaf Entries are collected.
          if (item.LogicalChildren.Count > 0)
             PercorrerTodosOsElementosEAdicionarNaLista(item);
          else
          {
              if (item is Entry entry)
              {
                  ListaDeEntrys.Add(entry);
                  entry.Unfocus();
              }
          }
      }
    }

    async void Entry_Focused(object sender, FocusEventArgs e)
    {
      Entry entry = (Entry)sender;
      // The Entry's type picks the edit mode, and its placeholder, required to be non-empty,
      // becomes the edit screen's label.
      EnumNumOuTexto numOuTexto = entry is ProportionalNumericEntry ? EnumNumOuTexto.Numero : EnumNumOuTexto.Texto;
      Requires.NotNullOrEmpty(entry.Placeholder, nameof(entry.Placeholder));
      Requires.NotNull(navigationController, nameof(navigationController));
      EntryEditarDados entryEditarDados = EntryEditarDados.Factory(navigationController, entry.Placeholder, numOuTexto);
      object valorRetorno = await navigationController.RunAsync<object, object>(entryEditarDados, entry.Text, Popup).WithSync();

      // Numeric entries take the raw result through Number, while others take its string form.
      if (entry is ProportionalNumericEntry proportionalNumeric)
        proportionalNumeric.Number = valorRetorno;
      else
        entry.Text = valorRetorno.ToString();

      entryEditarDados.Dispose();
      entry.Unfocus();
    }

  }
}
