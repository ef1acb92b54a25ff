using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xamarin.Forms;
using Xunit;

namespace BasicFertil.Tests
{
    public class DoseTeoricaTests : IDisposable
    {
        readonly string pasta = Directory.CreateTempSubdirectory("doseteorica").FullName;

        public void Dispose() => Directory.Delete(pasta, true);

        // A prescription map: two plots side by side, each with its dose (kg/ha).
        string CriarMapa()
        {
            var fabrica = new GeometryFactory();
            Polygon Talhao(double x) => fabrica.CreatePolygon(new[]
            {
                new Coordinate(x, -16), new Coordinate(x + 1, -16), new Coordinate(x + 1, -15), new Coordinate(x, -15), new Coordinate(x, -16)
            });
            var shp = Path.Combine(pasta, "mapa.shp");
            Shapefile.WriteAllFeatures(new List<IFeature>
            {
                new Feature(Talhao(-48), new AttributesTable { { "NOME", "Talhao A" }, { "DOSE", 150.0 } }),
                new Feature(Talhao(-47), new AttributesTable { { "NOME", "Talhao B" }, { "DOSE", 250.5 } })
            }, shp);
            return shp;
        }

        static string TocarImagem(Dispositivo d, string imagem)
        {
            var alvo = d.Ler().Alvos.First(a => a.Vista != null
                && Leitura.Descendentes(a.Vista).OfType<Image>().Any(i => ((FileImageSource)i.Source).File.Contains(imagem)));
            return d.Executar("tap " + alvo.Numero);
        }

        [Fact]
        public void ImportarMapaDeTaxaVariada()
        {
            var shp = CriarMapa();
            using var d = new Dispositivo();
            d.Executar("tap BtnDoseTeorica");
            d.Executar("pick " + shp);
            d.Executar("pick " + Path.ChangeExtension(shp, ".dbf"));

            var tela = d.Executar("tap Importar arquivo");
            Assert.Contains("Formas: 2", tela);
            Assert.Contains("Centro: -47,0000; -15,5000", tela);
            Assert.Contains("Dose: 150,00 a 250,50", tela);
            Assert.Contains("150,00 –", tela);
            Assert.Contains("Zoom: 2x", TocarImagem(d, "zoom_mais"));

            d.Executar("tap Confirmar");
            tela = d.Executar("tap BtnDoseTeorica");
            Assert.Contains("Formas: 2", tela);
            Assert.Contains("250,50", tela);
        }

        [Fact]
        public void EscolherDoseTeorica()
        {
            using var d = new Dispositivo();
            d.Executar("tap BtnDoseTeorica");
            d.Executar("type Taxa fixa 250");
            d.Executar("tap Confirmar");
            ((Page)d.PaginaAtual).FindByName<RadioButton>("radioTaxaVariada").IsChecked = true;
            d.Executar("tap Confirmar");

            var tela = d.Executar("tap BtnDoseTeorica");
            Assert.Contains("[entrada Taxa fixa: 250", tela);
            Assert.True(d.PaginaAtual.FindByName<RadioButton>("radioTaxaVariada").IsChecked);
            Assert.False(d.PaginaAtual.FindByName<RadioButton>("radioTaxaFixa").IsChecked);

            d.Executar("type Taxa fixa 300");
            d.Executar("tap Confirmar");
            d.Executar("tap Voltar");
            Assert.Contains("[entrada Taxa fixa: 250", d.Executar("tap BtnDoseTeorica"));
        }
    }
}
