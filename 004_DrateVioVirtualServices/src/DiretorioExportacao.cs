/*
 * Plain data holder of eight independent string properties with public getters and setters and no
 * logic; each property stays null until a caller assigns it. One object can carry a value for each
 * emission, sending, cancellation and query step plus the DANFSe.
 */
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
        public class DiretorioExportacao
        {
            /// <summary>
            /// Paired with RetornoEmissao by name only; nothing in the class keeps a request and
            /// its return consistent.
            /// </summary>
            public string SolicitacaoEmissao { get; set; }
            public string RetornoEmissao { get; set; }
            /// <summary>
            /// Unlike the emission, cancellation and query pairs, RetornoEnvio has no matching
            /// Solicitacao property.
            /// </summary>
            public string RetornoEnvio { get; set; }
            public string SolicitacaoCancelamento { get; set; }
            public string RetornoCancelamento { get; set; }
            public string SolicitacaoConsulta { get; set; }
            public string RetornoConsulta { get; set; }
            public string DANFSe { get; set; }
        }
    }
}
