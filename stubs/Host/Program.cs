// Stand-in for the tablet's platform project / device: the console that starts the App and reads the user's commands.
using System;
using System.Text;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            // The controller the app is connected to: --motores N gives its number of motors (1 or 2).
            int motores = 1;
            int opcao = Array.IndexOf(args, "--motores");
            if (opcao >= 0 && (opcao + 1 >= args.Length || !int.TryParse(args[opcao + 1], out motores) || motores < 1 || motores > 2))
            {
                Console.WriteLine("uso: dotnet run --project stubs/Host [-- --motores <1|2>]");
                return 2;
            }

            Dispositivo dispositivo;
            try
            {
                dispositivo = new Dispositivo(motores);
            }
            catch (Exception e)
            {
                Console.WriteLine("erro ao iniciar o aplicativo: " + e);
                return 1;
            }

            Console.WriteLine(dispositivo.Executar("show"));
            string linha;
            while ((linha = Console.ReadLine()) != null)
            {
                if (linha.Trim().Equals("quit", StringComparison.OrdinalIgnoreCase))
                    break;
                // Piped commands are echoed, so the transcript reads as a session.
                if (Console.IsInputRedirected && linha.Trim().Length > 0)
                    Console.WriteLine("> " + linha.Trim());
                var saida = dispositivo.Executar(linha);
                if (saida.Length > 0)
                    Console.WriteLine(saida);
                if (dispositivo.Encerrado)
                {
                    Console.WriteLine("(aplicativo encerrado)");
                    break;
                }
            }

            return 0;
        }
    }
}
