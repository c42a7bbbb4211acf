using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for service invoices (public.notafiscalservico), keyed by grupo, empresa, filial,
    /// unidade, cnpjcpfcodigo, diferenciadornumero, serie and numero: the automatic print listing and
    /// its printed mark, and the invoice's NFS-e (its lookup, cancellation and situation).
    /// </summary>
    public class NotaFiscalServico : BaseDALFactory
    {
        public NotaFiscalServico(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "notafiscalservico";
        }

        /// <summary>
        /// Lists the uncancelled documents of one unit issued at or after pDtEmissao that still
        /// wait for automatic printing (notafiscalservicoimpressaautomatica = 1).
        /// </summary>
        public IList<Types.NotaFiscalServico> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            return SelectParametrizado<List<Types.NotaFiscalServico>>(
                "SELECT * FROM notafiscalservico" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND dtemissao >= @p4" +
                " AND dtcancelamento IS NULL AND notafiscalservicoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pDtEmissao);
        }

        /// <summary>
        /// Moves the print flag from 1 to 2, so the document drops out of the list above. Only a
        /// pending, uncancelled document changes; a repeated call updates no row. A null CNPJ/CPF code
        /// matches no row.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            ExecuteNonQuery(
                "UPDATE notafiscalservico SET notafiscalservicoimpressaautomatica = 2" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND cnpjcpfcodigo = @p4 AND diferenciadornumero = @p5 AND serie = @p6 AND numero = @p7" +
                " AND dtcancelamento IS NULL AND notafiscalservicoimpressaautomatica = 1",
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumero);
        }

        private const string Chave = "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND diferenciadornumero = @p4 AND serie = @p5 AND numero = @p6";

        /// <summary>
        /// The invoice with these keys, whatever its CNPJ/CPF code, with the columns named (all when
        /// none); one with Numero 0 (HasRow false) when there is none.
        /// </summary>
        public Types.NotaFiscalServico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, params string[] pCamposCarregar)
        {
            return SelectOnde<Types.NotaFiscalServico>(pCamposCarregar, Chave, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The unit's invoice of this series and RPS number (any number differentiator); Numero 0 when there is none.</summary>
        public Types.NotaFiscalServico SelectPorNumero(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pNumero)
        {
            return SelectOnde<Types.NotaFiscalServico>(null, "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND serie = @p4 AND numero = @p5",
                pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pNumero);
        }

        /// <summary>
        /// The unit's uncancelled electronic invoices of the integrator whose NFS-e waits for the city
        /// hall (situacaonfse 1), by series and number.
        /// </summary>
        public IList<Types.NotaFiscalServico> AguardandoProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pIntegradora)
        {
            return SelectParametrizado<List<Types.NotaFiscalServico>>(
                "SELECT * FROM notafiscalservico" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND integradora = @p4" +
                " AND situacaonfse = 1 AND emissaoeletronica = 1 AND dtcancelamento IS NULL ORDER BY serie, numero",
                pGrupo, pEmpresa, pFilial, pUnidade, pIntegradora);
        }

        /// <summary>
        /// Cancels the invoice: the first cancellation's date, the user and the reason. With
        /// pCancelarNFSe its NFS-e is cancelled too (situacaonfse 4) and the values given of the
        /// integrator's reply are kept (a null one leaves its column as it is).
        /// </summary>
        public int Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario, string pMotivo,
            bool pCancelarNFSe, string pNumeroRPS, string pNumeroNFSe, string pProtocolo, string pProtocoloAutorizacao, DateTime? pDtAutorizacao, string pCodigoRetorno, string pMensagemRetorno)
        {
            return ExecuteNonQuery(
                "UPDATE notafiscalservico SET dtcancelamento = COALESCE(dtcancelamento, now()), codigousuariocancelamento = @p7, motivocancelamento = @p8," +
                " situacaonfse = CASE WHEN @p9 THEN 4 ELSE situacaonfse END, numerorps = COALESCE(@p10, numerorps), numeronfse = COALESCE(@p11, numeronfse)," +
                " protocolonfse = COALESCE(@p12, protocolonfse), protocoloautorizacaonfse = COALESCE(@p13, protocoloautorizacaonfse)," +
                " dtautorizacaonfse = COALESCE(@p14, dtautorizacaonfse), codigoretornonfse = COALESCE(@p15, codigoretornonfse)," +
                " mensagemretornonfse = COALESCE(@p16, mensagemretornonfse) WHERE " + Chave,
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario, pMotivo,
                pCancelarNFSe, pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno, pMensagemRetorno);
        }

        /// <summary>
        /// Moves the invoice's NFS-e to pSituacaoNFSe and keeps the values given of the integrator's
        /// reply (a null one leaves its column as it is). An authorised NFS-e keeps the date of its
        /// first authorisation (now, unless given); pRegistrarDtEnvio records now as its sending date.
        /// With pSituacaoAtual only an NFS-e in that situation changes. Gives the rows changed.
        /// </summary>
        public int AtualizarSituacaoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pSituacaoNFSe,
            string pNumeroRPS, string pNumeroNFSe, string pProtocolo, string pProtocoloAutorizacao, DateTime? pDtAutorizacao, string pCodigoRetorno, string pMensagemRetorno,
            string pCodigoVerificacao, bool pRegistrarDtEnvio, int? pSituacaoAtual)
        {
            return ExecuteNonQuery(
                "UPDATE notafiscalservico SET situacaonfse = @p7, numerorps = COALESCE(@p8, numerorps), numeronfse = COALESCE(@p9, numeronfse)," +
                " protocolonfse = COALESCE(@p10, protocolonfse), protocoloautorizacaonfse = COALESCE(@p11, protocoloautorizacaonfse)," +
                " dtautorizacaonfse = CASE WHEN @p7 = 3 THEN COALESCE(dtautorizacaonfse, @p12, now()) ELSE dtautorizacaonfse END," +
                " codigoretornonfse = COALESCE(@p13, codigoretornonfse), mensagemretornonfse = COALESCE(@p14, mensagemretornonfse)," +
                " codigoverificacaonfse = COALESCE(@p15, codigoverificacaonfse), dtenvionfse = CASE WHEN @p16 THEN now() ELSE dtenvionfse END" +
                " WHERE " + Chave + " AND (@p17::int IS NULL OR situacaonfse = @p17)",
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pSituacaoNFSe,
                pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno, pMensagemRetorno,
                pCodigoVerificacao, pRegistrarDtEnvio, pSituacaoAtual);
        }
    }
}
