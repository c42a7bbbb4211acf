using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.AngelLira
{
    /// <summary>The trip scheduling (AgendarViagem) of AngelLira, built from a risk record.</summary>
    public class Agendamento : BaseBLL
    {
        public Agendamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The trip document (viagem) of the risk record: the load's control number and shipping
        /// procedure (how AngelLira knows the trip, also to cancel it), the record's sequence as
        /// the client's reference, origin and destination parties (registered as AngelLira's
        /// clients by their CNPJ/CPF), carrier, truck and trailers, driver, planned dates, the value
        /// of the load and, one entrega each, the documents it delivers.
        /// </summary>
        public string GerarXmlGerenciamentoRisco(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<GerenciamentoRiscoSelectEntregasRetorno> entregas = new GerenciamentoRisco(Conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia);

            XElement viagem = new XElement("viagem",
                Elemento("carga", pGerenciamentoRisco.NumeroControleInterno),
                Elemento("procedimentoEmbarque", pGerenciamentoRisco.CodigoProcedimentoEmbarque),
                Elemento("referencia", pGerenciamentoRisco.Sequencia.ToString(CultureInfo.InvariantCulture)),
                Elemento("documento", pGerenciamentoRisco.NumeroDocumento.ToString(CultureInfo.InvariantCulture)),
                Elemento("origem", pGerenciamentoRisco.OrigemViagem),
                Elemento("destino", pGerenciamentoRisco.DestinoViagem),
                Elemento("transportador", pGerenciamentoRisco.CnpjTransportadora),
                Elemento("inicioPrevisto", pGerenciamentoRisco.DtPrevisaoSaida.HasValue ? XmlConvert.ToString(pGerenciamentoRisco.DtPrevisaoSaida.Value, "yyyy-MM-ddTHH:mm:ss") : null),
                Elemento("fimPrevisto", pGerenciamentoRisco.DtPrevisaoChegada.HasValue ? XmlConvert.ToString(pGerenciamentoRisco.DtPrevisaoChegada.Value, "yyyy-MM-ddTHH:mm:ss") : null),
                Elemento("veiculo", pGerenciamentoRisco.PlacaVeiculo),
                Elemento("carreta", pGerenciamentoRisco.PlacaCarreta1),
                Elemento("carreta", pGerenciamentoRisco.PlacaCarreta2),
                new XElement("motorista", Elemento("cpf", pGerenciamentoRisco.CpfMotorista), Elemento("nome", pGerenciamentoRisco.NomeMotorista)),
                Elemento("valor", XmlConvert.ToString(pGerenciamentoRisco.ValorCarga)),
                new XElement("entregas", entregas.Select(e => new XElement("entrega",
                    Elemento("cliente", e.Destinatario),
                    Elemento("documento", e.NumeroDocumento.ToString(CultureInfo.InvariantCulture)),
                    Elemento("valor", XmlConvert.ToString(e.Valor)),
                    Elemento("cidade", e.Cidade),
                    Elemento("uf", e.Uf)))));
            return viagem.ToString();
        }

        /// <summary>An element with its text, or null (left out) when it has none.</summary>
        private static XElement Elemento(string pNome, string pValor)
        {
            return string.IsNullOrWhiteSpace(pValor) ? null : new XElement(pNome, pValor.Trim());
        }
    }
}
