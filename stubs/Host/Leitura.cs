// Stand-in for the tablet's platform project / device: what a person sees on the screen, read from the element tree.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    // A thing to tap: a view with a TapGestureRecognizer, a Button, or the background of a popup (Vista == null).
    public sealed class Alvo
    {
        public int Numero { get; internal set; }
        public View Vista { get; internal set; }
        public PopupPage Popup { get; internal set; }
        public Page Tela { get; internal set; }
        public string Texto { get; internal set; }
        public string Caminho { get; internal set; }
        public bool Habilitado => Vista == null || Vista.IsEnabled;

        public override string ToString() => "[" + Numero + "] " + Texto;
    }

    // One reading of the screen: the page, then the open popups from bottom to top.
    public sealed class Leitura
    {
        static readonly ConcurrentDictionary<(Type, string), BindableProperty> propriedades =
            new ConcurrentDictionary<(Type, string), BindableProperty>();

        readonly List<string> linhas = new List<string>();
        readonly List<Alvo> alvos = new List<Alvo>();
        readonly List<Page> telas = new List<Page>();

        public Leitura(Page pagina, IReadOnlyList<PopupPage> popups)
        {
            if (pagina == null)
            {
                linhas.Add("== (sem página) ==");
            }
            else
            {
                telas.Add(pagina);
                linhas.Add("== " + (string.IsNullOrEmpty(pagina.Title) ? pagina.GetType().Name : pagina.Title) + " ==");
                foreach (var filho in pagina.LogicalChildren.ToList())
                    Percorrer(filho, 1, pagina, false);
            }

            foreach (var popup in popups)
            {
                telas.Add(popup);
                var conteudo = popup.Content;
                linhas.Add(string.Format(CultureInfo.InvariantCulture, "-- popup {0} (x={1}, y={2}) --",
                    popup.GetType().Name, Math.Round(conteudo?.TranslationX ?? 0), Math.Round(conteudo?.TranslationY ?? 0)));
                foreach (var filho in popup.LogicalChildren.ToList())
                    Percorrer(filho, 1, popup, false);
                Adicionar(new Alvo { Popup = popup, Tela = popup, Texto = "(fundo do popup)" }, 1);
            }

            var pedido = FilePicker.PedidoPendente;
            if (pedido != null)
                linhas.Add("(seletor de arquivos aberto: " + pedido.PickerTitle + ")");
        }

        public IReadOnlyList<Alvo> Alvos => alvos;

        // The page first, then the popups from bottom to top.
        public IReadOnlyList<Page> Telas => telas;

        public override string ToString() => string.Join("\n", linhas);

        public static bool EhAlvo(Element e) =>
            e is Button || e is CheckBox || e is RadioButton || (e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());

        public static bool Visivel(Element e) => !(e is VisualElement ve) || ve.IsVisible;

        // The visible elements under a root, depth first, the root included.
        public static IEnumerable<Element> Descendentes(Element raiz)
        {
            if (raiz == null || !Visivel(raiz))
                yield break;
            yield return raiz;
            foreach (var filho in raiz.LogicalChildren.ToList())
            {
                foreach (var e in Descendentes(filho))
                    yield return e;
            }
        }

        // The name a person would use: StyleId (the XAML loader sets it to the x:Name).
        public static string NomeDe(Element e) => string.IsNullOrEmpty(e.StyleId) ? null : e.StyleId;

        // Elements named so under a screen: by namescope (x:Name), else by StyleId, case-insensitive.
        public static IEnumerable<Element> ProcurarPorNome(Page tela, string nome)
        {
            var achados = new List<Element>();
            var escopos = new HashSet<INameScope>();
            var elementos = Descendentes(tela).ToList();
            foreach (var e in elementos)
            {
                var escopo = NameScope.GetNameScope(e);
                if (escopo != null && escopos.Add(escopo) && escopo.FindByName(nome) is Element achado && Visivel(achado))
                    achados.Add(achado);
            }

            foreach (var e in elementos)
            {
                if (string.Equals(e.StyleId, nome, StringComparison.OrdinalIgnoreCase))
                    achados.Add(e);
            }

            var naTela = new HashSet<Element>(elementos);
            return achados.Where(naTela.Contains).Distinct();
        }

        void Percorrer(Element e, int nivel, Page tela, bool dentroDeAlvo)
        {
            if (!Visivel(e))
                return;

            if (EhAlvo(e))
            {
                var vista = (View)e;
                var alvo = new Alvo { Vista = vista, Tela = tela, Texto = string.Join(" ", TextosDoAlvo(vista)), Caminho = CaminhoDoComando(vista) };
                Adicionar(alvo, nivel);
                foreach (var filho in e.LogicalChildren.ToList())
                    Percorrer(filho, nivel + 1, tela, true);
                return;
            }

            switch (e)
            {
                case Label label:
                    if (!dentroDeAlvo)
                        Escrever(nivel, TextoDe(label));
                    return;
                case Entry entrada:
                    Escrever(nivel, "[entrada " + (NomeDe(entrada) ?? entrada.Placeholder ?? "") + ": " + entrada.Text + "]");
                    return;
                case Image imagem:
                    var arquivo = ArquivoDe(imagem.Source);
                    if (arquivo != null)
                        Escrever(nivel, "(imagem " + arquivo + ")");
                    return;
            }

            foreach (var filho in e.LogicalChildren.ToList())
                Percorrer(filho, nivel, tela, dentroDeAlvo);
        }

        void Adicionar(Alvo alvo, int nivel)
        {
            alvos.Add(alvo);
            alvo.Numero = alvos.Count;
            var linha = "[" + alvo.Numero + "]";
            if (alvo.Texto.Length > 0)
                linha += " " + alvo.Texto;
            if (alvo.Caminho != null)
                linha += " → " + alvo.Caminho;
            if (!alvo.Habilitado)
                linha += " (desabilitado)";
            var cor = alvo.Vista == null ? null : CorDe(alvo.Vista.BackgroundColor)
                ?? (alvo.Vista is ContentView controle && controle.Content != null ? CorDe(controle.Content.BackgroundColor) : null);
            if (cor != null)
                linha += " {" + cor + "}";
            Escrever(nivel, linha);
        }

        void Escrever(int nivel, string texto)
        {
            if (!string.IsNullOrWhiteSpace(texto))
                linhas.Add(new string(' ', 2 * nivel) + texto);
        }

        // The texts a person reads on a target: its labels (and a Button's text), not those of nested targets.
        static IEnumerable<string> TextosDoAlvo(View alvo)
        {
            if (alvo is Button botao && !string.IsNullOrWhiteSpace(botao.Text))
                yield return botao.Text.Trim();
            if (alvo is CheckBox caixa)
                yield return (caixa.IsChecked ? "[x]" : "[ ]") + (NomeDe(caixa) == null ? "" : " " + NomeDe(caixa));
            if (alvo is RadioButton opcao)
                yield return (opcao.IsChecked ? "(o) " : "( ) ") + (NomeDe(opcao) ?? opcao.Content?.ToString() ?? "");
            foreach (var filho in alvo.LogicalChildren.ToList())
            {
                foreach (var texto in TextosSemAlvos(filho))
                    yield return texto;
            }
        }

        static IEnumerable<string> TextosSemAlvos(Element e)
        {
            if (!Visivel(e) || EhAlvo(e))
                yield break;
            if (e is Label label)
            {
                var texto = TextoDe(label);
                if (!string.IsNullOrWhiteSpace(texto))
                    yield return texto.Trim();
                yield break;
            }

            foreach (var filho in e.LogicalChildren.ToList())
            {
                foreach (var texto in TextosSemAlvos(filho))
                    yield return texto;
            }
        }

        static string TextoDe(Label label)
        {
            if (!string.IsNullOrEmpty(label.Text) || label.FormattedText == null)
                return label.Text;
            return string.Concat(label.FormattedText.Spans.Select(s => s.Text));
        }

        static string ArquivoDe(ImageSource fonte)
        {
            string arquivo = fonte is FileImageSource f ? f.File : null;
            if (string.IsNullOrEmpty(arquivo))
                return null;
            const string prefixo = "BasicFertil.Imagens.";
            if (arquivo.StartsWith(prefixo, StringComparison.Ordinal))
                arquivo = arquivo.Substring(prefixo.Length);
            if (arquivo.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                arquivo = arquivo.Substring(0, arquivo.Length - 4);
            return arquivo;
        }

        // #RRGGBB, or null for default, transparent and white.
        static string CorDe(Color cor)
        {
            if (cor.A <= 0)
                return null;
            int r = Canal(cor.R), g = Canal(cor.G), b = Canal(cor.B);
            if (r == 255 && g == 255 && b == 255)
                return null;
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", r, g, b);
        }

        static int Canal(double valor) => (int)Math.Round(Math.Max(0, Math.Min(1, valor)) * 255);

        // The path of the command a target runs: its recognizers' Command, else its own (or an enclosing
        // control's) Comando/Command property; a binding to another control's property is followed to that one.
        static string CaminhoDoComando(View alvo)
        {
            foreach (var reconhecedor in alvo.GestureRecognizers.OfType<TapGestureRecognizer>())
            {
                var caminho = Seguir(reconhecedor, TapGestureRecognizer.CommandProperty, 0);
                if (caminho != null)
                    return caminho;
            }

            for (Element e = alvo; e != null && !(e is Page); e = e.Parent)
            {
                if (e != alvo && EhAlvo(e))
                    break;
                foreach (var nome in new[] { "Comando", "Command" })
                {
                    var propriedade = Propriedade(e.GetType(), nome);
                    var caminho = propriedade == null ? null : Seguir(e, propriedade, 0);
                    if (caminho != null)
                        return caminho;
                }
            }

            return null;
        }

        static string Seguir(BindableObject objeto, BindableProperty propriedade, int profundidade)
        {
            if (!(objeto.GetBinding(propriedade) is Binding ligacao) || ligacao.Path == null)
                return null;
            var caminho = string.Join(".", ligacao.Path.Split('.').Select(s => s.Trim()));
            if (profundidade < 8 && ligacao.Source is BindableObject fonte && !ReferenceEquals(fonte, objeto) && !caminho.Contains('.'))
            {
                var seguinte = Propriedade(fonte.GetType(), caminho);
                var adiante = seguinte == null ? null : Seguir(fonte, seguinte, profundidade + 1);
                if (adiante != null)
                    return adiante;
            }

            return caminho;
        }

        static BindableProperty Propriedade(Type tipo, string nome) =>
            propriedades.GetOrAdd((tipo, nome), chave =>
                chave.Item1.GetField(chave.Item2 + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                    ?.GetValue(null) as BindableProperty);
    }
}
