/*
 * Turns installer parameters into the installed service's own configuration file. Install checks
 * the database parameters and builds a connection string. It stores that string as the only entry,
 * named "default". It then writes the service name, label-mode flag and web service URL into
 * appSettings, where the running service reads them. Both writers open the executable's
 * configuration through the "assemblypath" parameter, so they work only inside an install context.
 * Configuration errors are written to the Windows event log instead of failing the install, while
 * validation errors throw InstallException and stop it.
 */
namespace VelmeVel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Configuration.Install;
    using System.Diagnostics;
    using DrateVio.Virtual.Util;
    using System.Text.RegularExpressions;
    using System.IO;
    using System.Security.AccessControl;

    [RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Provider name that is stored with the "default" connection string and also passed to the
        /// connection-string builder.
        /// </summary>
        private string providerName = "Devart.Data.PostgreSql";
        private string productName = "VelmeVel";

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any failure from the base uninstall step is logged to the event log and rethrown as an
        /// InstallException that carries only the original message.
        /// </summary>
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            try
            {
                base.OnBeforeUninstall(savedState);
            }
            catch(Exception ex)
            {
                string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                this.GravarEvento(this.productName,
                    "OnBeforeUninstall",
                    $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
                throw new InstallException(ex.Message);
            }
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
        }

        public override void Install(IDictionary stateSaver)
        {
            // Each read yields null when the parameter was not supplied. User name and password
            // are never validated and may stay null.
            string dbHost = Context.Parameters["DbHost"];
            string dbPort = Context.Parameters["DbPort"];
            string dbName = Context.Parameters["DbName"];
            string dbUsuario = Context.Parameters["DbUsuario"];
            string dbSenha = Context.Parameters["DbSenha"];

            // Non-digits are stripped first. So "5,432" becomes "5432", and a null or all-letter
            // value becomes empty and hits the missing-port error below.
            dbPort = Regex.Replace(dbPort ?? "", @"[^0-9]", "");
            if (String.IsNullOrEmpty(dbHost))
            {
                throw new InstallException("Servidor de banco de dados não informado.");
            }
            else if (String.IsNullOrEmpty(dbPort))
            {
                throw new InstallException("Porta para conexão com o banco de dados não informada.");
            }
            else if (!Regex.IsMatch(dbPort, @"^[0-9]+$"))
            {
                throw new InstallException("Porta para conexão com o banco de dados informada é inválida. " + dbPort);
            }
            else if (String.IsNullOrEmpty(dbName))
            {
                throw new InstallException("Nome do banco do dados não informado.");
            }

            ConnectionString cstring = new ConnectionString(this.providerName);
            cstring.Servidor = dbHost;
            // A digit string beyond the Int32 range, such as "99999999999", makes this conversion
            // throw OverflowException, which is not caught here.
            cstring.Porta = Convert.ToInt32(dbPort);
            cstring.Usuario = dbUsuario;
            cstring.Senha = dbSenha;
            cstring.NomeBanco = dbName;
            // Fixed extra options appended to every generated connection string.
            cstring.ParametrosAdicionais = "Pooling=false;unicode=true";
            // Runs before the appSettings writes. A configuration error here is only logged, so
            // the install carries on without the connection string.
            this.AddOrUpdateConnectionString(cstring.ToString());


            // This is the parent folder of the directory that holds the installed assembly. The
            // ".." segment stays as text because Path.Combine does not normalise it.
            String assemblyPath = Path.Combine(Path.GetDirectoryName(Context.Parameters["assemblypath"]), @"..");
            Dictionary<string, string> param = new Dictionary<string, string>();
            // These three keys are the ones the service reads at runtime. NOMESERVICO and URLEDIWS
            // are read in execute, and IMPRIMIRETIQUETAS in the polling loop, where it must parse
            // as a bool.
            param.Add("NOMESERVICO", Context.Parameters["DBNomeServico"]);
            param.Add("IMPRIMIRETIQUETAS", Context.Parameters["DbEtiquetas"]);
            param.Add("URLEDIWS", Context.Parameters["DBURLEdiws"]);

            foreach (KeyValuePair<string, string> key in param)
            {
                this.AddOrUpdateAppSettings(key.Key, key.Value);
            }

            SecurityHelper.RemoveAll(assemblyPath);
            SecurityHelper.SetDirectorySecurityForEveryone(assemblyPath, FileSystemRights.FullControl);
            // The base installation runs last, after the configuration and folder steps, so a
            // validation failure above returns before it is reached.
            base.Install(stateSaver);
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        /// <summary>
        /// Creates the event source under the given log on first use, then writes the message as an
        /// error entry. Any failure, including being unable to create the source, yields false, so
        /// logging never throws into the installer.
        /// </summary>
        private bool GravarEvento(string plog, string pFonte, string pDescricaoMensagem, EventLogEntryType pLogType = EventLogEntryType.Error)
        {
            try
            {
                if (!EventLog.SourceExists(pFonte))
                    EventLog.CreateEventSource(pFonte, plog);

                EventLog.WriteEntry(pFonte, pDescricaoMensagem, EventLogEntryType.Error);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void AddOrUpdateAppSettings(string key, string value)
        {
            try
            {
                // Opens the configuration of the installed executable, not that of the installer
                // process.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Context.Parameters["assemblypath"]);
                KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                // Adds the key when it is absent and overwrites its value otherwise, so
                // reinstalling replaces earlier values instead of duplicating them.
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
                // Refreshing the section makes later appSettings reads in this process see the
                // saved value.
                ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException ex)
            {
                string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                this.GravarEvento(this.productName,
                    "OnBeforeUninstall",
                    $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
            }
        }

        public void AddOrUpdateConnectionString(string conexao)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(Context.Parameters["assemblypath"]);

                // Clearing first leaves "default" as the only connection string written here,
                // which is the name GetConnection in the service loads.
                config.ConnectionStrings.ConnectionStrings.Clear();
                config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("default", conexao, this.providerName));

                config.Save(ConfigurationSaveMode.Modified);
            }
            catch (ConfigurationErrorsException ex)
            {
                string p_Message = ex.Message == null ? "" : ex.Message.ToString();
                string p_inner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string p_stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                this.GravarEvento(this.productName,
                    "OnBeforeUninstall",
                    $"Message: {p_Message};\r\n InnerException: {p_inner};\r\n StackTrace: {p_stack};");
            }
        }
    }
}
