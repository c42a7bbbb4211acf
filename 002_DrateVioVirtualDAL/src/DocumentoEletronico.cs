using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The rows of the electronic documents in their own tables (CT-e in conhecimento, NF-e in
    /// notafiscalsaida, MDF-e in manifestoeletronico), as a lot lists them: their access key, their
    /// situation at SEFAZ (3 authorised, 4 denied, 5 rejected, 7 cancelled) and its protocol.
    /// </summary>
    public class DocumentoEletronico : BaseSQLFactory
    {
        public DocumentoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Records the document's access key, situation and protocol (the protocol kept when null).</summary>
        public int AtualizaSituacao(int pTipoDocumento, Types.DocumentoEletronicoLote_Documento pDocumento, int pSituacao, string pNumeroProtocolo)
        {
            string tabela, sufixo, emissor;
            Tabela(pTipoDocumento, out tabela, out sufixo, out emissor);
            return ExecuteNonQuery(string.Format(
                "UPDATE {0} SET chaveacesso{1} = COALESCE(@p8, chaveacesso{1}), situacao{1} = @p9, numeroprotocolo{1} = COALESCE(@p10, numeroprotocolo{1})" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND {2} diferenciadornumero = COALESCE(@p5, diferenciadornumero)" +
                " AND serie = COALESCE(@p6, serie) AND numero = @p7", tabela, sufixo, emissor),
                pDocumento.Grupo, pDocumento.Empresa, pDocumento.FilialDocumento, pDocumento.UnidadeDocumento, pDocumento.CnpjCpfCodigoEmissorDocumento,
                pDocumento.DiferenciadorNumeroDocumento, pDocumento.SerieDocumento, pDocumento.NumeroSequenciaDocumento, pDocumento.ChaveAcesso, pSituacao, pNumeroProtocolo);
        }

        /// <summary>Marks the document with the access key cancelled (situation 7 and its cancellation date).</summary>
        public int Cancela(int pTipoDocumento, string pChaveAcesso)
        {
            string tabela, sufixo, emissor;
            Tabela(pTipoDocumento, out tabela, out sufixo, out emissor);
            return ExecuteNonQuery(string.Format("UPDATE {0} SET situacao{1} = 7, dtcancelamento = COALESCE(dtcancelamento, now()) WHERE chaveacesso{1} = @p0", tabela, sufixo), pChaveAcesso);
        }

        private static void Tabela(int pTipoDocumento, out string pTabela, out string pSufixo, out string pEmissor)
        {
            switch (pTipoDocumento)
            {
                case 6:
                    pTabela = "conhecimento"; pSufixo = "cte"; pEmissor = "";
                    break;
                case 12:
                    pTabela = "notafiscalsaida"; pSufixo = "nfe"; pEmissor = "cnpjcpfcodigoemissor = @p4 AND";
                    break;
                case 142:
                    pTabela = "manifestoeletronico"; pSufixo = "mdfe"; pEmissor = "";
                    break;
                default:
                    throw new System.ArgumentException("Tipo de documento " + pTipoDocumento + " não é um documento eletrônico.");
            }
        }
    }
}
