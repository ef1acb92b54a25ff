// Stand-in for the tablet's platform project / device: starts the App on a UI thread and plays the user's commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public sealed class Dispositivo : IDisposable, IPlatformServices
    {
        const string Comandos =
            "comandos: show | tap <número|x:Name|texto|comando> | type <x:Name|placeholder> <texto> | pick <arquivo> | back | wait <ms> | quit";

        /// <summary>
        /// The screen is a fixed 1280×800 rectangle in this stub, where a device lays pages out to
        /// its own display size.
        /// </summary>
        static readonly Rectangle Quadro = new Rectangle(0, 0, 1280, 800);

        readonly ContextoDaTela contexto;
        readonly SynchronizationContext contextoAnterior;

        // motores: the number of motors the connected controller reports.
        public Dispositivo(int motores = 1)
        {
            contextoAnterior = SynchronizationContext.Current;
            contexto = new ContextoDaTela();
            SynchronizationContext.SetSynchronizationContext(contexto);

            // The culture is fixed to pt-BR in this stub, where a device takes it from the user's
            // system settings.
            var cultura = CultureInfo.GetCultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = cultura;
            CultureInfo.DefaultThreadCurrentUICulture = cultura;
            CultureInfo.CurrentCulture = cultura;
            CultureInfo.CurrentUICulture = cultura;

            // What the platform project does: LoadApplication(new App()), then starts it and shows its main page
            // (Appearing is sent once: setting MainPage may have sent it already).
            // A device starts with no popup on the screen (the popup stack is one per process).
            PopupNavigation.Instance.PopAllAsync(false);
            Device.PlatformServices = this;
            Aplicativo = new BasicFertil.App(motores);
            Aplicativo.SendStart();
            Aplicativo.MainPage?.SendAppearing();
            Bombear();
        }

        public Application Aplicativo { get; }

        // Application.Quit() ends the app: the host stops reading commands.
        public bool Encerrado { get; private set; }

        void IPlatformServices.QuitApplication() => Encerrado = true;

        // The top page: the top modal if any, else the NavigationPage's CurrentPage, else MainPage.
        public Page PaginaAtual
        {
            get
            {
                var principal = Aplicativo.MainPage;
                if (principal == null)
                    return null;
                var modais = principal.Navigation.ModalStack;
                if (modais.Count > 0)
                    return modais[modais.Count - 1];
                return principal is NavigationPage navegacao && navegacao.CurrentPage != null ? navegacao.CurrentPage : principal;
            }
        }

        // The open popups, bottom to top.
        public IReadOnlyList<PopupPage> Popups => PopupNavigation.Instance.PopupStack.ToList();

        public void Bombear() => contexto.Bombear();

        public void Esperar(int ms) => contexto.Bombear(ms);

        // The screen as `show` prints it, after laying out the page and the popups.
        public Leitura Ler()
        {
            var pagina = PaginaAtual;
            var popups = Popups;
            Aplicativo.MainPage?.Layout(Quadro);
            if (pagina != null && pagina != Aplicativo.MainPage)
                pagina.Layout(Quadro);
            foreach (var popup in popups)
                popup.Layout(Quadro);
            return new Leitura(pagina, popups);
        }

        public string Executar(string linha)
        {
            linha = (linha ?? "").Trim();
            if (linha.Length == 0)
                return "";
            int espaco = linha.IndexOf(' ');
            string verbo = (espaco < 0 ? linha : linha.Substring(0, espaco)).ToLowerInvariant();
            string resto = espaco < 0 ? "" : linha.Substring(espaco + 1).Trim();
            if (verbo == "quit")
                return "";

            var saida = new StringBuilder();
            try
            {
                switch (verbo)
                {
                    case "show":
                        Bombear();
                        break;
                    case "tap":
                        Tocar(resto, saida);
                        break;
                    case "type":
                        Digitar(resto, saida);
                        break;
                    case "pick":
                        // No file (`pick` alone) cancels the pick.
                        var arquivo = resto.Trim('"').Trim();
                        FilePicker.Responder(arquivo.Length == 0 ? null : Path.GetFullPath(arquivo));
                        Bombear();
                        break;
                    case "back":
                        Voltar();
                        break;
                    case "wait":
                        if (!int.TryParse(resto, NumberStyles.Integer, CultureInfo.InvariantCulture, out int ms) || ms < 0)
                        {
                            saida.AppendLine("uso: wait <ms>");
                            break;
                        }
                        Esperar(ms);
                        break;
                    default:
                        saida.AppendLine("comando desconhecido: " + linha);
                        saida.AppendLine(Comandos);
                        break;
                }
            }
            catch (Exception e)
            {
                saida.AppendLine(Erro(e));
            }

            try
            {
                saida.Append(Ler());
            }
            catch (Exception e)
            {
                saida.Append(Erro(e));
            }

            foreach (var erro in contexto.RetirarErros())
                saida.Append('\n').Append(Erro(erro));
            return saida.ToString().Replace("\r\n", "\n");
        }

        public void Dispose()
        {
            if (SynchronizationContext.Current == contexto)
                SynchronizationContext.SetSynchronizationContext(contextoAnterior);
        }

        void Tocar(string chave, StringBuilder saida)
        {
            var leitura = Ler();
            var alvo = ProcurarAlvo(leitura, chave);
            if (alvo == null)
            {
                saida.AppendLine("alvo não encontrado: " + chave);
                return;
            }

            // The top popup's overlay takes every touch: only the top screen is reached.
            var topo = leitura.Telas.Last();
            if (alvo.Tela != topo)
            {
                saida.AppendLine("coberto pelo popup " + topo.GetType().Name + ": " + alvo);
                return;
            }

            if (!alvo.Habilitado)
            {
                saida.AppendLine("desabilitado: " + alvo);
                return;
            }

            if (alvo.Vista == null)
            {
                Disparar(() => alvo.Popup.SendBackgroundClick());
            }
            else
            {
                foreach (var reconhecedor in alvo.Vista.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    Disparar(() => reconhecedor.SendTapped(alvo.Vista));
                // A button gets only Clicked in this stub, while a real touch on Xamarin.Forms
                // also raises Pressed and Released.
                if (alvo.Vista is Button botao)
                    Disparar(botao.SendClicked);
                if (alvo.Vista is CheckBox caixa)
                    Disparar(() => caixa.IsChecked = !caixa.IsChecked);
                if (alvo.Vista is RadioButton opcao)
                    Disparar(() => opcao.IsChecked = true);
            }

            Bombear();
        }

        // By number, x:Name, visible text (exact), command path (or its last segment), visible text (contains);
        // the topmost popup first, the page last.
        static Alvo ProcurarAlvo(Leitura leitura, string chave)
        {
            if (chave.Length == 0)
                return null;
            if (int.TryParse(chave, NumberStyles.Integer, CultureInfo.InvariantCulture, out int numero))
                return numero >= 1 && numero <= leitura.Alvos.Count ? leitura.Alvos[numero - 1] : null;

            var alvos = leitura.Telas.Reverse().SelectMany(t => leitura.Alvos.Where(a => a.Tela == t)).ToList();
            foreach (var tela in leitura.Telas.Reverse())
            {
                foreach (var elemento in Leitura.ProcurarPorNome(tela, chave))
                {
                    var alvo = AlvoDoElemento(alvos, elemento);
                    if (alvo != null)
                        return alvo;
                }
            }

            var ignorar = StringComparison.OrdinalIgnoreCase;
            return alvos.FirstOrDefault(a => string.Equals(a.Texto, chave, ignorar))
                ?? alvos.FirstOrDefault(a => a.Caminho != null
                    && (string.Equals(a.Caminho, chave, ignorar) || string.Equals(a.Caminho.Split('.').Last(), chave, ignorar)))
                ?? alvos.FirstOrDefault(a => a.Texto.IndexOf(chave, ignorar) >= 0);
        }

        // The element itself if it is a target, else the nearest target around it, else the first one inside it.
        static Alvo AlvoDoElemento(List<Alvo> alvos, Element elemento)
        {
            for (var e = elemento; e != null; e = e.Parent)
            {
                var alvo = alvos.FirstOrDefault(a => a.Vista == e);
                if (alvo != null)
                    return alvo;
            }

            var dentro = new HashSet<Element>(Leitura.Descendentes(elemento));
            return alvos.FirstOrDefault(a => a.Vista != null && dentro.Contains(a.Vista));
        }

        void Digitar(string resto, StringBuilder saida)
        {
            var leitura = Ler();
            if (!SepararEntrada(leitura, resto, out var entrada, out var texto))
            {
                saida.AppendLine("entrada não encontrada: " + resto);
                return;
            }

            if (!entrada.IsEnabled)
            {
                saida.AppendLine("desabilitado: [entrada " + (Leitura.NomeDe(entrada) ?? entrada.Placeholder) + "]");
                return;
            }

            var paginaAntes = PaginaAtual;
            var popupAntes = Popups.LastOrDefault();
            entrada.Focus();
            Bombear();

            var popupDepois = Popups.LastOrDefault();
            var paginaDepois = PaginaAtual;
            if (popupDepois != popupAntes || paginaDepois != paginaAntes)
            {
                // The page opened its value editor: the text goes into the editor's first entry.
                Page nova = popupDepois != popupAntes && popupDepois != null ? popupDepois : paginaDepois;
                var editor = nova == null ? null : Leitura.Descendentes(nova).OfType<Entry>().FirstOrDefault();
                if (editor == null)
                    saida.AppendLine("nenhuma entrada na tela aberta");
                else
                    editor.Text = texto;
            }
            else
            {
                // The whole text is set at once and Completed is never raised in this stub, unlike
                // typing on a device, which raises Completed on the return key.
                entrada.Text = texto;
                entrada.Unfocus();
            }

            Bombear();
        }

        // `type` names the entry by x:Name/StyleId or placeholder (which may hold spaces, or come in quotes);
        // the rest of the line is the text.
        static bool SepararEntrada(Leitura leitura, string resto, out Entry entrada, out string texto)
        {
            entrada = null;
            texto = "";
            var candidatos = new List<string>();
            if (resto.StartsWith("\"", StringComparison.Ordinal) && resto.IndexOf('"', 1) > 0)
            {
                int fim = resto.IndexOf('"', 1);
                candidatos.Add(resto.Substring(1, fim - 1) + "\n" + resto.Substring(fim + 1).Trim());
            }
            else
            {
                var palavras = resto.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int n = palavras.Length - 1; n >= 1; n--)
                    candidatos.Add(string.Join(" ", palavras.Take(n)) + "\n" + string.Join(" ", palavras.Skip(n)));
                if (palavras.Length > 0)
                    candidatos.Add(resto + "\n");
            }

            foreach (var candidato in candidatos)
            {
                var partes = candidato.Split('\n');
                foreach (var tela in leitura.Telas.Reverse())
                {
                    entrada = Leitura.ProcurarPorNome(tela, partes[0])
                            .Select(e => e as Entry ?? Leitura.Descendentes(e).OfType<Entry>().FirstOrDefault()).FirstOrDefault(e => e != null)
                        ?? Leitura.Descendentes(tela).OfType<Entry>()
                            .FirstOrDefault(e => string.Equals(e.Placeholder, partes[0], StringComparison.OrdinalIgnoreCase));
                    if (entrada != null)
                    {
                        texto = partes[1];
                        return true;
                    }
                }
            }

            return false;
        }

        // The hardware back button.
        void Voltar()
        {
            var popup = Popups.LastOrDefault();
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                    Observar(PopupNavigation.Instance.PopAsync());
            }
            else
            {
                var principal = Aplicativo.MainPage;
                var pagina = PaginaAtual;
                // When the page does not handle back and it is the only page on the stack, this
                // stub does nothing, unlike Android, whose default back press leaves the app.
                if (pagina != null && !pagina.SendBackButtonPressed())
                {
                    if (principal.Navigation.ModalStack.Contains(pagina))
                        Observar(principal.Navigation.PopModalAsync());
                    else if (principal is NavigationPage navegacao && pagina == navegacao.CurrentPage && navegacao.Navigation.NavigationStack.Count > 1)
                        Observar(navegacao.PopAsync());
                }
            }

            Bombear();
        }

        // A handler that throws inline must not stop the rest of the gesture.
        void Disparar(Action acao)
        {
            try
            {
                acao();
            }
            catch (Exception e)
            {
                contexto.Registrar(e);
            }
        }

        void Observar(Task tarefa) =>
            tarefa?.ContinueWith(t => contexto.Registrar(t.Exception), TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);

        static string Erro(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null)
                e = e.InnerException;
            var onde = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
            return "erro: " + e.GetType().Name + ": " + e.Message + (onde == null ? "" : " (" + onde + ")");
        }
    }
}
