// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls: NumericEntry, ProportionalNumericEntry):
// an Entry whose text is kept in sync with a number (current culture, invariant as fallback).
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls
{
    public class NumericEntry : Entry
    {
        public static readonly BindableProperty NumberProperty = BindableProperty.Create(nameof(Number), typeof(object),
            typeof(NumericEntry), null, BindingMode.TwoWay, propertyChanged: (b, antigo, novo) => ((NumericEntry)b).NumeroMudou(novo));

        bool sincronizando;

        public NumericEntry()
        {
            TextChanged += (s, e) => TextoMudou(e.NewTextValue);
        }

        public object Number
        {
            get => GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        void NumeroMudou(object numero)
        {
            if (sincronizando)
                return;
            if (numero is string texto)
            {
                // A number given as text (e.g. an edited value) is stored as a number.
                Number = Interpretar(texto);
                return;
            }

            // Leave the text alone while it already says this number ("1," while typing "1,5").
            double? valor = ComoDouble(numero);
            if (valor.HasValue && Equals(Interpretar(Text), valor.Value))
                return;
            Sincronizar(() => Text = Formatar(numero));
        }

        // A text that is no number (or none) leaves the number the entry holds.
        void TextoMudou(string texto)
        {
            var numero = Interpretar(texto);
            if (!sincronizando && numero != null)
                Sincronizar(() => Number = numero);
        }

        void Sincronizar(Action acao)
        {
            sincronizando = true;
            try
            {
                acao();
            }
            finally
            {
                sincronizando = false;
            }
        }

        static string Formatar(object numero) => numero switch
        {
            null => string.Empty,
            IFormattable formatavel => formatavel.ToString("G", CultureInfo.CurrentCulture),
            _ => numero.ToString()
        };

        static double? ComoDouble(object numero) =>
            numero is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal
                ? c.ToDouble(CultureInfo.InvariantCulture)
                : null;

        static object Interpretar(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return null;
            if (double.TryParse(texto, NumberStyles.Float, CultureInfo.CurrentCulture, out double valor)
                || double.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out valor))
                return valor;
            return null;
        }
    }

    public class ProportionalNumericEntry : NumericEntry
    {
    }
}
