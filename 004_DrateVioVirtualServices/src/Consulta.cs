/*
 * Routes NFS-e lookup and document requests to a provider-specific implementation. Each public
 * method sets an Integradora value, switches on it, builds a fresh MIGRATE_Consulta or
 * G2KA_Consulta for that one call from the stored connection and the group, company, branch and
 * unit identifiers, then forwards its arguments and returns the provider's result. The connection
 * given to the constructor is the state every call relies on. Provider values without a case end
 * in a NotImplementedException whose message names the method and the provider's description.
 */
using System;
using System.ServiceModel;
using System.Web;
using DrateVio.Helpers;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Helpers;
using DrateVio.Virtual.Services.Exceptions;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Util;
using DrateVio.Virtual.BLL.WebForms;
using DrateVio.Virtual.BLL.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.NFSe.Assinador;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Security.Cryptography;
using DrateVio.Virtual.Helpers.Enums;
using DrateVio.Virtual.Linq.Linq;
using System.Security.Cryptography.Xml;

namespace DrateVio.Virtual.Services
{
    namespace NFSe
    {
        public class Consulta
        {
            /// <summary>
            /// Passed unchanged to every provider object this class creates; the class itself
            /// neither opens nor disposes it.
            /// </summary>
            private DrateVio.Virtual.OpenAccess.PelvivioConnection conexao;

            private Configuracao configuracao;

            /// <summary>
            /// Stores the connection only; no provider is chosen or created until one of the
            /// methods is called.
            /// </summary>
            public Consulta(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
            {
                this.conexao = pConexao;
            }

            /// <summary>
            /// Returns the printable invoice document wrapped in a result object. The provider is
            /// set to MIGRATE here, so the switch sends the call to MIGRATE_Consulta.
            /// </summary>
            public DrateVio.Virtual.Types.NFSe.RetornoNFSe ExportarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
            {
                // Start value only: each case below either overwrites result or throws, so this
                // initial instance is never returned.
                DrateVio.Virtual.Types.NFSe.RetornoNFSe result = new DrateVio.Virtual.Types.NFSe.RetornoNFSe();

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE:
                        // The provider object is scoped to this call and built for the given
                        // group, company, branch and unit; the same four identifiers are then
                        // passed again to the method itself.
                        MIGRATE_Consulta migrate = new MIGRATE_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = migrate.ExportarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = g2KA.ExportarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    default:
                        // Reached for any provider value that has no case; the Portuguese message
                        // names the method and uses EnumHelper.DescriptionOf to show which
                        // provider was selected.
                        throw new System.NotImplementedException(string.Format("Método \"ExportarDANFSe\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }

            /// <summary>
            /// Same dispatch as ExportarDANFSe, but returns the provider's string result; the
            /// empty-string start value is overwritten in both handled cases or the method throws
            /// first.
            /// </summary>
            public string GerarDANFSeMemo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
            {
                string result = "";

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE:
                        // A new MIGRATE_Consulta is built here too, so no provider state carries
                        // over from an earlier call on this instance.
                        MIGRATE_Consulta migrate = new MIGRATE_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = migrate.GerarDANFSeMemo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = g2KA.GerarDANFSeMemo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    default:
                        throw new System.NotImplementedException(string.Format("Método \"GerarDANFSeMemo\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }

            /// <summary>
            /// Returns the provider's byte array as given, with no copying or checks; the initial
            /// null is replaced in both handled cases, and the default case throws before it can be
            /// returned.
            /// </summary>
            public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
            {
                byte[] result = null;

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE:
                        MIGRATE_Consulta migrate = new MIGRATE_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = migrate.GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = g2KA.GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    default:
                        // Same failure path as the other methods: an unhandled provider value ends
                        // the call with NotImplementedException instead of returning null.
                        throw new System.NotImplementedException(string.Format("Método \"GerarDANFSe\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }

            /// <summary>
            /// Identifies the invoice by the same seven values as the other lookups and returns the
            /// provider's XML string without parsing or validating it.
            /// </summary>
            public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
            {
                string result = "";

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE:
                        MIGRATE_Consulta migrate = new MIGRATE_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = migrate.PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = g2KA.PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    default:
                        throw new System.NotImplementedException(string.Format("Método \"PegarXmlEnvioPrefeitura\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }

            /// <summary>
            /// Takes an RPS key in place of the unit, differentiator, series and number, so there
            /// is no unit argument to forward; 1 is passed in the unit position of the
            /// G2KA_Consulta constructor instead.
            /// </summary>
            public string PegarXmlEnvioPrefeituraPorChaveRPS(int pGrupo, int pEmpresa, int pFilial, string pChaveRPS)
            {
                string result = "";

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    // Only the G2KA provider has a case here; every other provider value goes to
                    // the default and throws.
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, 1);
                        result = g2KA.PegarXmlEnvioPrefeituraPorChaveRPS(pGrupo, pEmpresa, pFilial, pChaveRPS);
                        break;

                    default:
                        throw new System.NotImplementedException(string.Format("Método \"PegarXmlEnvioPrefeituraPorChaveRPS\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }

            /// <summary>
            /// Same dispatch pattern as PegarXmlEnvioPrefeitura, calling the provider's
            /// PegarXmlEnvioIntegracao with the identical seven arguments and returning its string.
            /// </summary>
            public string PegarXmlEnvioIntegracao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
            {
                string result = "";

                DrateVio.Virtual.Types.NFSe.Enums.Integradora integradora = DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE;
                switch (integradora)
                {
                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.MIGRATE:
                        MIGRATE_Consulta migrate = new MIGRATE_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = migrate.PegarXmlEnvioIntegracao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    case DrateVio.Virtual.Types.NFSe.Enums.Integradora.G2KA:
                        G2KA_Consulta g2KA = new G2KA_Consulta(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        result = g2KA.PegarXmlEnvioIntegracao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;

                    default:
                        // As in the other methods, an unhandled provider value stops the call
                        // here, so callers never receive the empty start value.
                        throw new System.NotImplementedException(string.Format("Método \"PegarXmlEnvioIntegracao\" não homologado para a integração da NFS-e {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(integradora)));
                }

                return result;
            }
        }
    }
}
