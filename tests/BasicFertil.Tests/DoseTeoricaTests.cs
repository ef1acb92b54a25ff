/*
 * Tests the theoretical dose page using shapefiles written with NetTopologySuite into a temporary
 * folder. Files are picked with "pick", then imported, and the tests check the dose range shown.
 * Another test covers how choosing fixed or variable rate changes the operation screen. xUnit
 * builds a new instance for each test and disposes it afterwards, so each test gets its own
 * folder, which is then deleted with its contents.
 */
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
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class DoseTeoricaTests : IDisposable
    {
        readonly string pasta = Directory.CreateTempSubdirectory("doseteorica").FullName;
        int mapas;

        public void Dispose() => Directory.Delete(pasta, true);

        // A prescription map, in a file of its own (the page keeps the files it read open): two plots side by side; each
        // field gives its value in the first and in the second plot.
        string CriarMapa(params (string Campo, object A, object B)[] campos)
        {
            var fabrica = new GeometryFactory();
            // Each plot is a 1×1 square from latitude -16 to -15, and its ring repeats the first
            // coordinate to close. Plot A starts at x -48, plot B at -47.
            Feature Talhao(double x, Func<(string Campo, object A, object B), object> valor)
            {
                var atributos = new AttributesTable();
                foreach (var campo in campos)
                    atributos.Add(campo.Campo, valor(campo));
                return new Feature(fabrica.CreatePolygon(new[]
                {
                    new Coordinate(x, -16), new Coordinate(x + 1, -16), new Coordinate(x + 1, -15), new Coordinate(x, -15), new Coordinate(x, -16)
                }), atributos);
            }
            // The counter yields mapa1.shp, mapa2.shp and so on, so each call within a test writes
            // a new file.
            var shp = Path.Combine(pasta, "mapa" + ++mapas + ".shp");
            Shapefile.WriteAllFeatures(new List<IFeature> { Talhao(-48, c => c.A), Talhao(-47, c => c.B) }, shp);
            return shp;
        }

        static string Importar(Dispositivo d, string shp) =>
            Executar(d, "pick " + shp, "pick " + Path.ChangeExtension(shp, ".dbf"), "tap Importar arquivo");

        // The dose box's radio buttons: 0 taxa fixa, 1 taxa variada.
        static Alvo Opcao(Dispositivo d, int indice) => d.Ler().Alvos.Where(a => a.Vista is RadioButton).ElementAt(indice);

        [Fact]
        public void ImportarMapaMostraAFaixaDaDoseEConfirmarGuardaOMapa()
        {
            var shp = CriarMapa(("ID", 1, 2), ("DOSE", 150.0, 250.5));
            using var d = new Dispositivo();
            d.Executar("tap BtnDoseTeorica");

            // The range is min – max with two decimals: DOSE values 150.0 and 250.5 give "150,00 –
            // 250,50".
            Assert.Contains("150,00 – 250,50", Importar(d, shp));
            d.Executar("tap Confirmar");
            Assert.Contains("150,00 – 250,50", d.Executar("tap BtnDoseTeorica"));

            // A damaged file leaves the map empty, with no error.
            var danificado = Path.Combine(pasta, "danificado.shp");
            File.WriteAllText(danificado, "x");
            File.WriteAllText(Path.ChangeExtension(danificado, ".dbf"), "x");
            var tela = Importar(d, danificado);
            Assert.DoesNotContain("erro:", tela);
            Assert.DoesNotContain("150,00 – 250,50", tela);
        }

        // The dose is the numeric field DOSE or TAXA (any case), else the first numeric field.
        [Fact]
        public void CampoDaDose()
        {
            using var d = new Dispositivo();
            d.Executar("tap BtnDoseTeorica");

            // NOME is text, so ID (1 and 2) is the first numeric field. In the second map,
            // lower-case "taxa" wins over the earlier ID.
            Assert.Contains("1,00 – 2,00", Importar(d, CriarMapa(("NOME", "Talhao A", "Talhao B"), ("ID", 1, 2))));
            Assert.Contains("80,00 – 120,00", Importar(d, CriarMapa(("ID", 1, 2), ("taxa", 80.0, 120.0))));
        }

        [Fact]
        public void EscolherDoseTeoricaETaxaTrocaATelaDeOperacao()
        {
            using var d = new Dispositivo();
            Configuracao(d).QuantidadeDeSecoes = 2;
            Executar(d, "tap btnTelaOperacao", "tap BtnDoseTeorica", "type Taxa fixa 250", "tap Confirmar");
            d.Executar("tap " + Opcao(d, 1).Numero);

            var tela = d.Executar("tap Confirmar");
            Assert.Contains("Taxa variada", tela);
            Assert.DoesNotContain("Dose 1", tela);

            Assert.Contains("[entrada Taxa fixa: 250", d.Executar("tap BtnDoseTeorica"));
            // Typing a new fixed rate and choosing the fixed option, then leaving by Voltar, does
            // not confirm. The operation screen still shows variable rate, and the page still
            // reads 250.
            Executar(d, "type Taxa fixa 300", "tap Confirmar", "tap " + Opcao(d, 0).Numero);
            d.Executar("tap Voltar");
            Assert.Contains("Taxa variada", d.Executar("show"));
            Assert.Contains("[entrada Taxa fixa: 250", d.Executar("tap BtnDoseTeorica"));

            d.Executar("tap " + Opcao(d, 0).Numero);
            tela = d.Executar("tap Confirmar");
            Assert.Contains("Dose 1", tela);
            Assert.DoesNotContain("Taxa variada", tela);
        }
    }
}
