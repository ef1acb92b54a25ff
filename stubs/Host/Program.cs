// Stand-in for the tablet's platform project / device: the console that starts the App and reads the user's commands.
using System;
using System.Text;

namespace Host
{
    public static class Program
    {
        public static int Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Dispositivo dispositivo;
            try
            {
                dispositivo = new Dispositivo();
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
