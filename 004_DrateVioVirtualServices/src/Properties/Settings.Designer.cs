namespace DrateVio.Virtual.Services.Properties {
    
    
    /// <summary>
    /// The default addresses of the proxies that read theirs from the settings (the
    /// applicationSettings section DrateVio.Virtual.Services.Properties.Settings of the host's
    /// config can change them), all at this machine.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Apisul's SMP service (WS/SolriRa/Apisul); the callers set the risk manager's own URL.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/Apisul/ApisulIntegracaoOBJ.asmx")]
        public string Services_WS_SolriRa_Homologacao_Apisul_ApisulIntegracaoOBJ {
            get {
                return ((string)(this["Services_WS_SolriRa_Homologacao_Apisul_ApisulIntegracaoOBJ"]));
            }
        }
        
        /// <summary>Apisul's lookups (WS/SolriRa/ApisulConsultas); the callers keep this one.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/Apisul/ApisulConsultasOBJ.asmx")]
        public string Services_WS_SolriRa_Homologacao_ApisulConsultas_ApisulConsultasOBJ {
            get {
                return ((string)(this["Services_WS_SolriRa_Homologacao_ApisulConsultas_ApisulConsultasOBJ"]));
            }
        }
        
        /// <summary>AngelLira (WS/SolriRa/AngelLira); the callers set the risk manager's own URL.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/AngelLira/WSImport.asmx")]
        public string Services_WS_SolriRa_AngelLira_WSImport {
            get {
                return ((string)(this["Services_WS_SolriRa_AngelLira_WSImport"]));
            }
        }
        
        /// <summary>The system's legacy risk service (WS/SolriRa/OpentechPelvivioOLD); the callers set http://{MachineName}/SolriRa/SolriRa.asmx.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/SolriRa/SolriRa.asmx")]
        public string Services_WS_SolriRa_OpentechPelvivioOLD_SolriRa {
            get {
                return ((string)(this["Services_WS_SolriRa_OpentechPelvivioOLD_SolriRa"]));
            }
        }
        
        /// <summary>Opentech (WS/SolriRa/Opentech), which no caller uses.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/Opentech/sgrOpentech.asmx")]
        public string Services_WS_SolriRa_Producao_Opentech_sgrOpentech {
            get {
                return ((string)(this["Services_WS_SolriRa_Producao_Opentech_sgrOpentech"]));
            }
        }
        
        /// <summary>The SEF/SC DIME validator (br/gov/sc/sef/sathomologa/webservices, Interno.DimeSC).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/SefSc/ValidadorDime.asmx")]
        public string Services_br_gov_sc_sef_sathomologa_webservices_ValidadorDime {
            get {
                return ((string)(this["Services_br_gov_sc_sef_sathomologa_webservices_ValidadorDime"]));
            }
        }
    }
}
