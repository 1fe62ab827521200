// Stand-in do RaceControlUpdater.exe, o atualizador separado do fabricante (stubs/, não faz parte
// do programa). O RaceControl o inicia ao lado de si depois de baixar a versão nova em update/
// e se fecha. Este stand-in não atualiza nada: só registra que foi iniciado, acrescentando uma
// linha com a hora e os argumentos em RaceControlUpdater.log, ao lado do próprio exe.
using System;
using System.IO;

namespace RaceControlUpdater
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RaceControlUpdater.log");
            File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " iniciado; argumentos: ["
                + string.Join(" ", args) + "]" + Environment.NewLine);
        }
    }
}
