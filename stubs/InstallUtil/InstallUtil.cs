// Stand-in for the .NET Framework's InstallUtil.exe, the tool that runs the installers of an
// assembly. Mono's installutil knows only its own switches, so it cannot hand an installer the
// parameters it reads (/DbHost=... and so on), and Mono's InstallContext does not read them from
// a command line. This one does what InstallUtil does for that: every /name=value goes into the
// installers' Context.Parameters, with assemblypath set to the assembly; then each class marked
// [RunInstaller(true)] is installed and committed (rolled back when its install fails), or, with
// /u, uninstalled.
//
//   mono InstallUtil.exe [/u] [/name=value ...] path/to/assembly.exe
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallUtil
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool desinstalar = false;
            string assemblyPath = null;
            InstallContext contexto = new InstallContext();

            foreach (string arg in args)
            {
                // An existing file is the assembly, even when its path starts with '/'.
                if (!File.Exists(arg) && (arg.StartsWith("/") || arg.StartsWith("-")))
                {
                    string opcao = arg.Substring(1);
                    int igual = opcao.IndexOf('=');
                    if (igual < 0 && (opcao.Equals("u", StringComparison.OrdinalIgnoreCase) || opcao.Equals("uninstall", StringComparison.OrdinalIgnoreCase)))
                        desinstalar = true;
                    else if (igual < 0)
                        contexto.Parameters[opcao] = "";
                    else
                        contexto.Parameters[opcao.Substring(0, igual)] = opcao.Substring(igual + 1);
                }
                else
                {
                    assemblyPath = Path.GetFullPath(arg);
                }
            }

            if (assemblyPath == null)
            {
                Console.Error.WriteLine("Usage: InstallUtil.exe [/u] [/name=value ...] assembly");
                return 2;
            }
            contexto.Parameters["assemblypath"] = assemblyPath;

            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            var tipos = assembly.GetTypes().Where(t => typeof(Installer).IsAssignableFrom(t) && !t.IsAbstract
                                                       && t.GetCustomAttributes(typeof(RunInstallerAttribute), false).Cast<RunInstallerAttribute>().Any(r => r.RunInstaller));
            foreach (Type tipo in tipos)
            {
                Installer installer = (Installer)Activator.CreateInstance(tipo);
                installer.Context = contexto;
                Hashtable estado = new Hashtable();
                try
                {
                    if (desinstalar)
                    {
                        installer.Uninstall(estado);
                    }
                    else
                    {
                        installer.Install(estado);
                        installer.Commit(estado);
                    }
                    Console.WriteLine("{0} {1}: done.", desinstalar ? "Uninstall" : "Install", tipo.FullName);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0} {1} failed: {2}", desinstalar ? "Uninstall" : "Install", tipo.FullName, ex);
                    if (!desinstalar)
                    {
                        try { installer.Rollback(estado); }
                        catch (Exception rollback) { Console.Error.WriteLine("Rollback failed: " + rollback.Message); }
                    }
                    return 1;
                }
            }
            return 0;
        }
    }
}
