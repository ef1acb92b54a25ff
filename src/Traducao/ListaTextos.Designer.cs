namespace BasicFertil.Traducao {
    /// <summary>
    ///    Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder.
    // com uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ListaTextos {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ListaTextos() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada no cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BasicFertil.Traducao.ListaTextos", typeof(ListaTextos).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AvaliarCalibracaoConfirmar {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoConfirmar", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoDoseTaxaVariada {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoDoseTaxaVariada", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoDoseTaxaVariadaMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoDoseTaxaVariadaMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoDoseTaxaVariadaMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoDoseTaxaVariadaMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoDoseTeorica {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoDoseTeorica", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoDoseUm {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoDoseUm", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoLimiteDeVelocidade {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoLimiteDeVelocidade", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoLimiteDeVelocidadeMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoLimiteDeVelocidadeMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoLimiteDeVelocidadeMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoLimiteDeVelocidadeMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoPesoDeCalibracao {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoPesoDeCalibracao", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoPesoDeCalibracaoPesoColetado {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoPesoDeCalibracaoPesoColetado", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoDoseTaxaVariada {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoDoseTaxaVariada", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoDoseTaxaVariadaMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoDoseTaxaVariadaMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoDoseTaxaVariadaMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoDoseTaxaVariadaMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoLimitesDeVelocidade {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoLimitesDeVelocidade", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoLimitesDeVelocidadeMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoLimitesDeVelocidadeMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoLimitesDeVelocidadeMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoLimitesDeVelocidadeMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoTabelaCalibracao {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoTabelaCalibracao", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoTabelaMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoTabelaMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoTabelaMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoTabelaMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoTabelaVelocidade {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoTabelaVelocidade", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoTitulo {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoProdutoVoltar {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoProdutoVoltar", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoRPMMaximo {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoRPMMaximo", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTabelaCalibracao {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTabelaCalibracao", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTabelaMaxima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTabelaMaxima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTabelaMinima {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTabelaMinima", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTabelaVelocidade {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTabelaVelocidade", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTamanhoDaSecao {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTamanhoDaSecao", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTamanhoDasSecoes {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTamanhoDasSecoes", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTesteDeCalibracao {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTesteDeRpmMaximo {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTesteDeRpmMaximo", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoTitulo {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoTitulo", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoVelocidadeDeTrabalho {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoVelocidadeDeTrabalho", resourceCulture);
            }
        }
        
        internal static string AvaliarCalibracaoVoltar {
            get {
                return ResourceManager.GetString("AvaliarCalibracaoVoltar", resourceCulture);
            }
        }
        
        internal static string AvaliarOk {
            get {
                return ResourceManager.GetString("AvaliarOk", resourceCulture);
            }
        }
        
        internal static string AvaliarSoAMinima {
            get {
                return ResourceManager.GetString("AvaliarSoAMinima", resourceCulture);
            }
        }
        
        internal static string AvisoDeSensorTrabalhoPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoDeSensorTrabalhoPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoDeSensorTrabalhoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoDeSensorTrabalhoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoDeVelocidadeTrabalhoPopUpInformacaoTitulo {
            get {
                return ResourceManager.GetString("AvisoDeVelocidadeTrabalhoPopUpInformacaoTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoDeVelocidadeTrabalhoPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoDeVelocidadeTrabalhoPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoTesteCalibracaoPopUpCalibrar {
            get {
                return ResourceManager.GetString("AvisoTesteCalibracaoPopUpCalibrar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteCalibracaoPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoTesteCalibracaoPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoTesteCalibracaoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoTesteCalibracaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoTesteCalibracaoPopUpVoltar {
            get {
                return ResourceManager.GetString("AvisoTesteCalibracaoPopUpVoltar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDePesoPopUpTestar {
            get {
                return ResourceManager.GetString("AvisoTesteDePesoPopUpTestar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDePesoPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoTesteDePesoPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDePesoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoTesteDePesoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoTesteDePesoPopUpVoltar {
            get {
                return ResourceManager.GetString("AvisoTesteDePesoPopUpVoltar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteRpmPopUpTestar {
            get {
                return ResourceManager.GetString("AvisoTesteRpmPopUpTestar", resourceCulture);
            }
        }
        
        internal static string AvisoTesteRpmPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoTesteRpmPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoTesteRpmPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoTesteRpmPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoTesteRpmPopUpVoltar {
            get {
                return ResourceManager.GetString("AvisoTesteRpmPopUpVoltar", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoCilindradaPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoCilindradaPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoCilindradaPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoCilindradaPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoValorRpmPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoValorRpmPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoValorRpmPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoValorRpmPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoVazaoPopUpTexto {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoVazaoPopUpTexto", resourceCulture);
            }
        }
        
        internal static string AvisoVazaoDeOleoVazaoPopUpTitulo {
            get {
                return ResourceManager.GetString("AvisoVazaoDeOleoVazaoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleAberturaDaValvulaNaPartida {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleAberturaDaValvulaNaPartida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleAberturaMaximaDaValvula {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleAberturaMaximaDaValvula", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleAberturaMinimaDaValvula {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleAberturaMinimaDaValvula", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleConstanteDerivativo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleConstanteDerivativo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleConstanteIntegrativoInvertido {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleConstanteIntegrativoInvertido", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleConstanteProporcional {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleConstanteProporcional", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleControle {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleControle", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleDistanciaEntreGpsAplicacao {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleDistanciaEntreGpsAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleMaximoIncremento {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleMaximoIncremento", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleParaNaoAtuarNoControle {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleParaNaoAtuarNoControle", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleRpmMinimo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleRpmMinimo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleValvulaHidraulica {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleValvulaHidraulica", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeControleVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeControleVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoDiscoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoDiscoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoConfigurarEndereco {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoConfigurarEndereco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoEnderecoDaSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoEnderecoDaSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoEnderecoDoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoEnderecoDoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoProdutoVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoProdutoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeEnderecoSensorDeTrabalhoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeEnderecoSensorDeTrabalhoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleDaAtividade {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleDaAtividade", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleDoDisco {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleDoDisco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleTaxaFixa {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleTaxaFixa", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoControleTaxaVariada {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoControleTaxaVariada", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoLicencas {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoLicencas", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoProduto {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoProduto", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoProdutoSubtitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoProdutoSubtitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoSensorDeTrabalho {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoSensorDeTrabalho", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoSimularVelocidadeNoStart {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoSimularVelocidadeNoStart", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDeInstalacaoVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoDeInstalacaoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosCancelar {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosCancelar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosConfigurarConfiguracaoAvancadaDePulsos {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosConfigurarConfiguracaoAvancadaDePulsos", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosQuantidadePulsosDoSensorMotor {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosQuantidadePulsosDoSensorMotor", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoDePulsosVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoDePulsosVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoConfigurarEndereco {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoConfigurarEndereco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoEnderecoDaSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoEnderecoDaSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoEnderecoDoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoEnderecoDoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoDiscoVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoDiscoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoConfigurarEndereco {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoConfigurarEndereco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoConfirmar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoEnderecoDaSaida {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoEnderecoDaSaida", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoEnderecoDoModulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoEnderecoDoModulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoEnderecoSensorDeTrabalhoVoltar {
            get {
                return ResourceManager.GetString("ConfiguracaoEnderecoSensorDeTrabalhoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootAvaliarCalibracao {
            get {
                return ResourceManager.GetString("ConfiguracaoRootAvaliarCalibracao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootConfiguracaoTitulo {
            get {
                return ResourceManager.GetString("ConfiguracaoRootConfiguracaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootControlador {
            get {
                return ResourceManager.GetString("ConfiguracaoRootControlador", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootCorte {
            get {
                return ResourceManager.GetString("ConfiguracaoRootCorte", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootDisco {
            get {
                return ResourceManager.GetString("ConfiguracaoRootDisco", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootDiurno {
            get {
                return ResourceManager.GetString("ConfiguracaoRootDiurno", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootDoseSigla {
            get {
                return ResourceManager.GetString("ConfiguracaoRootDoseSigla", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootDoseTeoricaBotao {
            get {
                return ResourceManager.GetString("ConfiguracaoRootDoseTeoricaBotao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootGps {
            get {
                return ResourceManager.GetString("ConfiguracaoRootGps", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootMotor {
            get {
                return ResourceManager.GetString("ConfiguracaoRootMotor", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootMotor1 {
            get {
                return ResourceManager.GetString("ConfiguracaoRootMotor1", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootMotor2 {
            get {
                return ResourceManager.GetString("ConfiguracaoRootMotor2", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootPrecisaoSigla {
            get {
                return ResourceManager.GetString("ConfiguracaoRootPrecisaoSigla", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootProduto {
            get {
                return ResourceManager.GetString("ConfiguracaoRootProduto", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootRpm {
            get {
                return ResourceManager.GetString("ConfiguracaoRootRpm", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootSistema {
            get {
                return ResourceManager.GetString("ConfiguracaoRootSistema", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootTanque {
            get {
                return ResourceManager.GetString("ConfiguracaoRootTanque", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootTesteDeCalibracao {
            get {
                return ResourceManager.GetString("ConfiguracaoRootTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootTesteDeRpmMaximo {
            get {
                return ResourceManager.GetString("ConfiguracaoRootTesteDeRpmMaximo", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootTrabalhoBotao {
            get {
                return ResourceManager.GetString("ConfiguracaoRootTrabalhoBotao", resourceCulture);
            }
        }
        
        internal static string ConfiguracaoRootVelocidadeSigla {
            get {
                return ResourceManager.GetString("ConfiguracaoRootVelocidadeSigla", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoEnderecoEletronica {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoEnderecoEletronica", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoTempoAtrasoParaDesligar {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoTempoAtrasoParaDesligar", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoVelocidade {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoVelocidade", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDiscoDistribuicaoVoltar {
            get {
                return ResourceManager.GetString("ConfigurarControleDiscoDistribuicaoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfigurarControleDoDiscoDeDistribuicaoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarControleDoDiscoDeDistribuicaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfiguracoesControlador {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfiguracoesControlador", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfiguracoesDoControlador {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfiguracoesDoControlador", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfigurarSecao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfigurarSecao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoEnderecoDaEletronica {
            get {
                return ResourceManager.GetString("ConfigurarProdutoEnderecoDaEletronica", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoFaixaDeErroDaDose {
            get {
                return ResourceManager.GetString("ConfigurarProdutoFaixaDeErroDaDose", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoNomeDoProduto {
            get {
                return ResourceManager.GetString("ConfigurarProdutoNomeDoProduto", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoParametrosDoControlador {
            get {
                return ResourceManager.GetString("ConfigurarProdutoParametrosDoControlador", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoQuantidadeDeSecoes {
            get {
                return ResourceManager.GetString("ConfigurarProdutoQuantidadeDeSecoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoQuantidadeMotores {
            get {
                return ResourceManager.GetString("ConfigurarProdutoQuantidadeMotores", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoRpmNoTesteDeCalibracao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoRpmNoTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTanque {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTipoDeAplicacao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTipoDeAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTipoDeControle {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTipoDeControle", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoVoltar {
            get {
                return ResourceManager.GetString("ConfigurarProdutoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfigurarProdutoVoltasNoTesteDeCalibracao {
            get {
                return ResourceManager.GetString("ConfigurarProdutoVoltasNoTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarSecaoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarSecaoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoDistanciaEntreGpsEaAplicacao {
            get {
                return ResourceManager.GetString("ConfigurarSecaoDistanciaEntreGpsEaAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoImplemento {
            get {
                return ResourceManager.GetString("ConfigurarSecaoImplemento", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoLarguraDeAplicacao {
            get {
                return ResourceManager.GetString("ConfigurarSecaoLarguraDeAplicacao", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarSecaoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarSecaoVoltar {
            get {
                return ResourceManager.GetString("ConfigurarSecaoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoBotaoConfigurar {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoBotaoConfigurar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoBotaoDesligado {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoBotaoDesligado", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoBotaoLigado {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoBotaoLigado", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoConfiguracoes {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoConfiguracoes", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoEnderecoDaEletronica {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoEnderecoDaEletronica", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoInverterLeituraDoSensor {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoInverterLeituraDoSensor", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoTeste {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoTeste", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarSensorDeTrabalhoVoltar {
            get {
                return ResourceManager.GetString("ConfigurarSensorDeTrabalhoVoltar", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoCapacidadeDoTanque {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoCapacidadeDoTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoNivelDeAlarme {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoNivelDeAlarme", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoTanque {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoTanque", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoTituloConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoTituloConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarTanqueDoProdutoTituloVoltar {
            get {
                return ResourceManager.GetString("ConfigurarTanqueDoProdutoTituloVoltar", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoCancelar {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoCancelar", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoConfirmar {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoConfirmar", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoTitulo {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoTitulo", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoVelocidade {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoVelocidade", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoVelocidadeTeoricaDeTrabalho {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoVelocidadeTeoricaDeTrabalho", resourceCulture);
            }
        }
        
        internal static string ConfigurarVelocidadeDeTrabalhoVoltar {
            get {
                return ResourceManager.GetString("ConfigurarVelocidadeDeTrabalhoVoltar", resourceCulture);
            }
        }
        
        internal static string CorteEnderecoPopUpCorteTitulo {
            get {
                return ResourceManager.GetString("CorteEnderecoPopUpCorteTitulo", resourceCulture);
            }
        }
        
        internal static string CorteEnderecoPopUpEndereco {
            get {
                return ResourceManager.GetString("CorteEnderecoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string DiscoEnderecoPopUpDiscoEndereco {
            get {
                return ResourceManager.GetString("DiscoEnderecoPopUpDiscoEndereco", resourceCulture);
            }
        }
        
        internal static string DiscoEnderecoPopUpDiscoTitulo {
            get {
                return ResourceManager.GetString("DiscoEnderecoPopUpDiscoTitulo", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsAplicacaoCancelar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsAplicacaoCancelar", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsAplicacaoConfirmar {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsAplicacaoConfirmar", resourceCulture);
            }
        }
        
        internal static string DistanciaEntreGpsAplicacaoTitulo {
            get {
                return ResourceManager.GetString("DistanciaEntreGpsAplicacaoTitulo", resourceCulture);
            }
        }
        
        internal static string DistanciaGpsAplicacaoCancelar {
            get {
                return ResourceManager.GetString("DistanciaGpsAplicacaoCancelar", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaCancelar {
            get {
                return ResourceManager.GetString("DoseTeoricaCancelar", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaConfiguracao {
            get {
                return ResourceManager.GetString("DoseTeoricaConfiguracao", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaConfirmar {
            get {
                return ResourceManager.GetString("DoseTeoricaConfirmar", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose1 {
            get {
                return ResourceManager.GetString("DoseTeoricaDose1", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDose2 {
            get {
                return ResourceManager.GetString("DoseTeoricaDose2", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDoseMaxima {
            get {
                return ResourceManager.GetString("DoseTeoricaDoseMaxima", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaDoseMinima {
            get {
                return ResourceManager.GetString("DoseTeoricaDoseMinima", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaExportarArquivo {
            get {
                return ResourceManager.GetString("DoseTeoricaExportarArquivo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaImportarArquivo {
            get {
                return ResourceManager.GetString("DoseTeoricaImportarArquivo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaMapaProduto {
            get {
                return ResourceManager.GetString("DoseTeoricaMapaProduto", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTamanhoDasSecoes {
            get {
                return ResourceManager.GetString("DoseTeoricaTamanhoDasSecoes", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaFixa {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaFixa", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaVariada {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaVariada", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTaxaVariadaSubtitulo {
            get {
                return ResourceManager.GetString("DoseTeoricaTaxaVariadaSubtitulo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTitulo {
            get {
                return ResourceManager.GetString("DoseTeoricaTitulo", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaTotalDeProduto {
            get {
                return ResourceManager.GetString("DoseTeoricaTotalDeProduto", resourceCulture);
            }
        }
        
        internal static string DoseTeoricaVoltar {
            get {
                return ResourceManager.GetString("DoseTeoricaVoltar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueCancelar {
            get {
                return ResourceManager.GetString("EncherTanqueCancelar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueCapacidadePresenteNoTanque {
            get {
                return ResourceManager.GetString("EncherTanqueCapacidadePresenteNoTanque", resourceCulture);
            }
        }
        
        internal static string EncherTanqueCompletar {
            get {
                return ResourceManager.GetString("EncherTanqueCompletar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueConfirmar {
            get {
                return ResourceManager.GetString("EncherTanqueConfirmar", resourceCulture);
            }
        }
        
        internal static string EncherTanqueTitulo {
            get {
                return ResourceManager.GetString("EncherTanqueTitulo", resourceCulture);
            }
        }
        
        internal static string EncherTanqueValorDaCalibracao {
            get {
                return ResourceManager.GetString("EncherTanqueValorDaCalibracao", resourceCulture);
            }
        }
        
        internal static string EncherTanqueVoltar {
            get {
                return ResourceManager.GetString("EncherTanqueVoltar", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoComponente {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoComponente", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoDisco {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoDisco", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoEnderecoModulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoEnderecoModulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoEnderecoSaida {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoEnderecoSaida", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoMapaCabo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoMapaCabo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoTipo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoTipo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaDiscoVoltar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaDiscoVoltar", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoComponente {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoComponente", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoCorte {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoCorte", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoEnderecoModulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoEnderecoModulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoEnderecoSaida {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoEnderecoSaida", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoMapaCabo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoMapaCabo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoMotor {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoMotor", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoSecao {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoSecao", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoTipo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoTipo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaProdutoVoltar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaProdutoVoltar", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoComponente {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoComponente", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoEnderecoModulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoEnderecoModulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoEnderecoSaida {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoEnderecoSaida", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoMapaCabo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoMapaCabo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoSensor {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoSensor", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoTipo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoTipo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoTitulo {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoTitulo", resourceCulture);
            }
        }
        
        internal static string EnderecoDaEletronicaSensorDeTrabalhoVoltar {
            get {
                return ResourceManager.GetString("EnderecoDaEletronicaSensorDeTrabalhoVoltar", resourceCulture);
            }
        }
        
        internal static string EntryEditarDadosCancelar {
            get {
                return ResourceManager.GetString("EntryEditarDadosCancelar", resourceCulture);
            }
        }
        
        internal static string EntryEditarDadosConfirmar {
            get {
                return ResourceManager.GetString("EntryEditarDadosConfirmar", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoCcDoMotorHidraulico {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoCcDoMotorHidraulico", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoEstimativa {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoEstimativa", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoTitulo {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoTitulo", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoValorRpmMaximo {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoValorRpmMaximo", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoVazaoDeOleo {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoVazaoDeOleo", resourceCulture);
            }
        }
        
        internal static string EstimarVazaoDeOleoVoltar {
            get {
                return ResourceManager.GetString("EstimarVazaoDeOleoVoltar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDose {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDose", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseCancelar {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseCancelar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseConfirmar {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseConfirmar", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseParaNaoMostrarNaTela {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseParaNaoMostrarNaTela", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseParaNaoRegistrarNaTelemetria {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseParaNaoRegistrarNaTelemetria", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseTitulo {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseTitulo", resourceCulture);
            }
        }
        
        internal static string FaixaDeErroDaDoseVoltar {
            get {
                return ResourceManager.GetString("FaixaDeErroDaDoseVoltar", resourceCulture);
            }
        }
        
        internal static string GpsPopUpGpsInformacao {
            get {
                return ResourceManager.GetString("GpsPopUpGpsInformacao", resourceCulture);
            }
        }
        
        internal static string GpsPopUpGpsTitulo {
            get {
                return ResourceManager.GetString("GpsPopUpGpsTitulo", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoCancelar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoCancelar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoConfirmar {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoConfirmar", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoInerciaTempoDosAtuadores {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoInerciaTempoDosAtuadores", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoTempoAberturaDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoTempoAberturaDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoTempoFechamentoDaSecao {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoTempoFechamentoDaSecao", resourceCulture);
            }
        }
        
        internal static string InerciaDoCorteDeSecaoTitulo {
            get {
                return ResourceManager.GetString("InerciaDoCorteDeSecaoTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsAltitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsAltitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsData {
            get {
                return ResourceManager.GetString("InformacaoDoGpsData", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHdop {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHdop", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHeading {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHeading", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsHora {
            get {
                return ResourceManager.GetString("InformacaoDoGpsHora", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsInformacoes {
            get {
                return ResourceManager.GetString("InformacaoDoGpsInformacoes", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsLatitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLatitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsLongitude {
            get {
                return ResourceManager.GetString("InformacaoDoGpsLongitude", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsSatelites {
            get {
                return ResourceManager.GetString("InformacaoDoGpsSatelites", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoGpsTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsVelocidade {
            get {
                return ResourceManager.GetString("InformacaoDoGpsVelocidade", resourceCulture);
            }
        }
        
        internal static string InformacaoDoGpsVoltar {
            get {
                return ResourceManager.GetString("InformacaoDoGpsVoltar", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaDados {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaDados", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaNumeroDeSerie {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaNumeroDeSerie", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaTitulo {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaTitulo", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaVersaoDoSoftware {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaVersaoDoSoftware", resourceCulture);
            }
        }
        
        internal static string InformacaoDoSistemaVoltar {
            get {
                return ResourceManager.GetString("InformacaoDoSistemaVoltar", resourceCulture);
            }
        }
        
        internal static string MotorConfiguracaoAvancadaPopUpControle {
            get {
                return ResourceManager.GetString("MotorConfiguracaoAvancadaPopUpControle", resourceCulture);
            }
        }
        
        internal static string MotorConfiguracaoAvancadaPopUpEndereco {
            get {
                return ResourceManager.GetString("MotorConfiguracaoAvancadaPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string MotorConfiguracaoAvancadaPopUpPulsos {
            get {
                return ResourceManager.GetString("MotorConfiguracaoAvancadaPopUpPulsos", resourceCulture);
            }
        }
        
        internal static string MotorConfiguracaoAvancadaPopUpTitulo {
            get {
                return ResourceManager.GetString("MotorConfiguracaoAvancadaPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string MotorProdutoRootPopUpConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("MotorProdutoRootPopUpConfiguracaoAvancada", resourceCulture);
            }
        }
        
        internal static string MotorProdutoRootPopUpMotorTitulo {
            get {
                return ResourceManager.GetString("MotorProdutoRootPopUpMotorTitulo", resourceCulture);
            }
        }
        
        internal static string MotorProdutoRootPopUpTesteDePeso {
            get {
                return ResourceManager.GetString("MotorProdutoRootPopUpTesteDePeso", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpAvaliarCalibracao {
            get {
                return ResourceManager.GetString("MotorRootPopUpAvaliarCalibracao", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("MotorRootPopUpConfiguracaoAvancada", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpMotorTitulo {
            get {
                return ResourceManager.GetString("MotorRootPopUpMotorTitulo", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpTesteDeCalibracao {
            get {
                return ResourceManager.GetString("MotorRootPopUpTesteDeCalibracao", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpTesteDePeso {
            get {
                return ResourceManager.GetString("MotorRootPopUpTesteDePeso", resourceCulture);
            }
        }
        
        internal static string MotorRootPopUpTesteDeRpmMaximo {
            get {
                return ResourceManager.GetString("MotorRootPopUpTesteDeRpmMaximo", resourceCulture);
            }
        }
        
        internal static string NavegacaoRootNavegacaoTitulo {
            get {
                return ResourceManager.GetString("NavegacaoRootNavegacaoTitulo", resourceCulture);
            }
        }
        
        internal static string OperacaoRootAreaSigla {
            get {
                return ResourceManager.GetString("OperacaoRootAreaSigla", resourceCulture);
            }
        }
        
        internal static string OperacaoRootDose1 {
            get {
                return ResourceManager.GetString("OperacaoRootDose1", resourceCulture);
            }
        }
        
        internal static string OperacaoRootDose2 {
            get {
                return ResourceManager.GetString("OperacaoRootDose2", resourceCulture);
            }
        }
        
        internal static string OperacaoRootDoseSigla {
            get {
                return ResourceManager.GetString("OperacaoRootDoseSigla", resourceCulture);
            }
        }
        
        internal static string OperacaoRootDoseTeoricaBotao {
            get {
                return ResourceManager.GetString("OperacaoRootDoseTeoricaBotao", resourceCulture);
            }
        }
        
        internal static string OperacaoRootLitros {
            get {
                return ResourceManager.GetString("OperacaoRootLitros", resourceCulture);
            }
        }
        
        internal static string OperacaoRootOperacaoTitulo {
            get {
                return ResourceManager.GetString("OperacaoRootOperacaoTitulo", resourceCulture);
            }
        }
        
        internal static string OperacaoRootProdutividadeSigla {
            get {
                return ResourceManager.GetString("OperacaoRootProdutividadeSigla", resourceCulture);
            }
        }
        
        internal static string OperacaoRootSecao1 {
            get {
                return ResourceManager.GetString("OperacaoRootSecao1", resourceCulture);
            }
        }
        
        internal static string OperacaoRootSecao2 {
            get {
                return ResourceManager.GetString("OperacaoRootSecao2", resourceCulture);
            }
        }
        
        internal static string OperacaoRootTaxaFixa {
            get {
                return ResourceManager.GetString("OperacaoRootTaxaFixa", resourceCulture);
            }
        }
        
        internal static string OperacaoRootTaxaVariada {
            get {
                return ResourceManager.GetString("OperacaoRootTaxaVariada", resourceCulture);
            }
        }
        
        internal static string OperacaoRootVelocidadeSigla {
            get {
                return ResourceManager.GetString("OperacaoRootVelocidadeSigla", resourceCulture);
            }
        }
        
        internal static string ProdutoConfiguracaoAvancadaPopUpControle {
            get {
                return ResourceManager.GetString("ProdutoConfiguracaoAvancadaPopUpControle", resourceCulture);
            }
        }
        
        internal static string ProdutoConfiguracaoAvancadaPopUpEndereco {
            get {
                return ResourceManager.GetString("ProdutoConfiguracaoAvancadaPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string ProdutoConfiguracaoAvancadaPopUpPulsos {
            get {
                return ResourceManager.GetString("ProdutoConfiguracaoAvancadaPopUpPulsos", resourceCulture);
            }
        }
        
        internal static string ProdutoConfiguracaoAvancadaPopUpTitulo {
            get {
                return ResourceManager.GetString("ProdutoConfiguracaoAvancadaPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string ProdutoRootConfiguracaoAvancadaPopUpDadosControle {
            get {
                return ResourceManager.GetString("ProdutoRootConfiguracaoAvancadaPopUpDadosControle", resourceCulture);
            }
        }
        
        internal static string ProdutoRootConfiguracaoAvancadaPopUpFaixaErro {
            get {
                return ResourceManager.GetString("ProdutoRootConfiguracaoAvancadaPopUpFaixaErro", resourceCulture);
            }
        }
        
        internal static string ProdutoRootConfiguracaoAvancadaPopUpInerciaCorteSecao {
            get {
                return ResourceManager.GetString("ProdutoRootConfiguracaoAvancadaPopUpInerciaCorteSecao", resourceCulture);
            }
        }
        
        internal static string ProdutoRootConfiguracaoAvancadaPopUpTitulo {
            get {
                return ResourceManager.GetString("ProdutoRootConfiguracaoAvancadaPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string RootBotaoDesligado {
            get {
                return ResourceManager.GetString("RootBotaoDesligado", resourceCulture);
            }
        }
        
        internal static string RootBotaoLigado {
            get {
                return ResourceManager.GetString("RootBotaoLigado", resourceCulture);
            }
        }
        
        internal static string RootCortePopUpEndereco {
            get {
                return ResourceManager.GetString("RootCortePopUpEndereco", resourceCulture);
            }
        }
        
        internal static string RootCortePopUpSecoesTitulo {
            get {
                return ResourceManager.GetString("RootCortePopUpSecoesTitulo", resourceCulture);
            }
        }
        
        internal static string RootCortePopUpTitulo {
            get {
                return ResourceManager.GetString("RootCortePopUpTitulo", resourceCulture);
            }
        }
        
        internal static string RootDiscoPopUpConfigurar {
            get {
                return ResourceManager.GetString("RootDiscoPopUpConfigurar", resourceCulture);
            }
        }
        
        internal static string RootDiscoPopUpDiscoTitulo {
            get {
                return ResourceManager.GetString("RootDiscoPopUpDiscoTitulo", resourceCulture);
            }
        }
        
        internal static string RootDiscoPopUpEndereco {
            get {
                return ResourceManager.GetString("RootDiscoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string RootMotor1 {
            get {
                return ResourceManager.GetString("RootMotor1", resourceCulture);
            }
        }
        
        internal static string RootMotor2 {
            get {
                return ResourceManager.GetString("RootMotor2", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoCentralizar {
            get {
                return ResourceManager.GetString("RootNavegacaoCentralizar", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoFixar {
            get {
                return ResourceManager.GetString("RootNavegacaoFixar", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoMostrar {
            get {
                return ResourceManager.GetString("RootNavegacaoMostrar", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoZoomIn {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomIn", resourceCulture);
            }
        }
        
        internal static string RootNavegacaoZoomOut {
            get {
                return ResourceManager.GetString("RootNavegacaoZoomOut", resourceCulture);
            }
        }
        
        internal static string RootProdutoPopUpAvaliarCalibracao {
            get {
                return ResourceManager.GetString("RootProdutoPopUpAvaliarCalibracao", resourceCulture);
            }
        }
        
        internal static string RootProdutoPopUpConfiguracaoAvancada {
            get {
                return ResourceManager.GetString("RootProdutoPopUpConfiguracaoAvancada", resourceCulture);
            }
        }
        
        internal static string RootProdutoPopUpConfigurarTanque {
            get {
                return ResourceManager.GetString("RootProdutoPopUpConfigurarTanque", resourceCulture);
            }
        }
        
        internal static string RootProdutoPopUpProdutoTitulo {
            get {
                return ResourceManager.GetString("RootProdutoPopUpProdutoTitulo", resourceCulture);
            }
        }
        
        internal static string RootTitulo {
            get {
                return ResourceManager.GetString("RootTitulo", resourceCulture);
            }
        }
        
        internal static string SairRoot {
            get {
                return ResourceManager.GetString("SairRoot", resourceCulture);
            }
        }
        
        internal static string SensorDeTrabalhoPopUpEndereco {
            get {
                return ResourceManager.GetString("SensorDeTrabalhoPopUpEndereco", resourceCulture);
            }
        }
        
        internal static string SensorDeTrabalhoPopUpTitulo {
            get {
                return ResourceManager.GetString("SensorDeTrabalhoPopUpTitulo", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpConfiguracao {
            get {
                return ResourceManager.GetString("SistemaPopUpConfiguracao", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpInformacao {
            get {
                return ResourceManager.GetString("SistemaPopUpInformacao", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpSensorDeTrabalho {
            get {
                return ResourceManager.GetString("SistemaPopUpSensorDeTrabalho", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpSistemaTitulo {
            get {
                return ResourceManager.GetString("SistemaPopUpSistemaTitulo", resourceCulture);
            }
        }
        
        internal static string SistemaPopUpVelocidadeDeTrabalho {
            get {
                return ResourceManager.GetString("SistemaPopUpVelocidadeDeTrabalho", resourceCulture);
            }
        }
        
        internal static string TamanhoDaSecaoCancelar {
            get {
                return ResourceManager.GetString("TamanhoDaSecaoCancelar", resourceCulture);
            }
        }
        
        internal static string TamanhoDasSecoesCancelar {
            get {
                return ResourceManager.GetString("TamanhoDasSecoesCancelar", resourceCulture);
            }
        }
        
        internal static string TamanhoDasSecoesConfirmar {
            get {
                return ResourceManager.GetString("TamanhoDasSecoesConfirmar", resourceCulture);
            }
        }
        
        internal static string TamanhoDasSecoesTitulo {
            get {
                return ResourceManager.GetString("TamanhoDasSecoesTitulo", resourceCulture);
            }
        }
        
        internal static string TanqueRootOperacaoPopUp {
            get {
                return ResourceManager.GetString("TanqueRootOperacaoPopUp", resourceCulture);
            }
        }
        
        internal static string TanqueRootOperacaoPopUpTanque {
            get {
                return ResourceManager.GetString("TanqueRootOperacaoPopUpTanque", resourceCulture);
            }
        }
        
        internal static string TelaMultiExibicoesCancelar {
            get {
                return ResourceManager.GetString("TelaMultiExibicoesCancelar", resourceCulture);
            }
        }
        
        internal static string TelaMultiExibicoesConfirmar {
            get {
                return ResourceManager.GetString("TelaMultiExibicoesConfirmar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoCalibrar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoCalibrar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoConfirmar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoConfirmar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoParar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoParar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoPesoTotalColetado {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoPesoTotalColetado", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoSecaoCancelar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoSecaoCancelar", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoTitulo {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoValorDaCalibracao {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoValorDaCalibracao", resourceCulture);
            }
        }
        
        internal static string TesteDeCalibracaoVoltar {
            get {
                return ResourceManager.GetString("TesteDeCalibracaoVoltar", resourceCulture);
            }
        }
        
        internal static string TesteDePesoSecao {
            get {
                return ResourceManager.GetString("TesteDePesoSecao", resourceCulture);
            }
        }
        
        internal static string TesteDePesoSecaoPesoDesejado {
            get {
                return ResourceManager.GetString("TesteDePesoSecaoPesoDesejado", resourceCulture);
            }
        }
        
        internal static string TesteDePesoSecaoTestar {
            get {
                return ResourceManager.GetString("TesteDePesoSecaoTestar", resourceCulture);
            }
        }
        
        internal static string TesteDePesoSecaoTitulo {
            get {
                return ResourceManager.GetString("TesteDePesoSecaoTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDePesoSecaoVoltar {
            get {
                return ResourceManager.GetString("TesteDePesoSecaoVoltar", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoEstimarVazaoOleo {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoEstimarVazaoOleo", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoParar {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoParar", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoTestar {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoTestar", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoTitulo {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoTitulo", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoValorDeRpmMaximo {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoValorDeRpmMaximo", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoValorDoTeste {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoValorDoTeste", resourceCulture);
            }
        }
        
        internal static string TesteDeRpmMaximoVoltar {
            get {
                return ResourceManager.GetString("TesteDeRpmMaximoVoltar", resourceCulture);
            }
        }
    }
}
