/*
 * Defines, for each table, an enum whose members pick single columns to load, all nested in one
 * static partial class so that a column is written as Columns.Table.Member. Every member has an
 * explicit number starting at 1. A member with AtributoEnum gives its column name in Valor, which
 * matters where the member name is not the column name. Several enums have no members at all.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// The columns of each table that a business class can be told to load (AddColumn), one enum
    /// per table: a member names the property of its column (or, with AtributoEnum, the column). The
    /// value 0 stands for all columns.
    /// </summary>
    public static partial class Columns
    {
        /// <summary>
        /// The AtributoEnum values of EventoSeguro and SituacaoEnvio are their member names in
        /// lower case, while TipoDocumento carries no attribute.
        /// </summary>
        public enum AverbacaoSeguro
        {
            [AtributoEnum(Valor = "eventoseguro")]
            EventoSeguro = 1,
            [AtributoEnum(Valor = "situacaoenvio")]
            SituacaoEnvio = 2,
            TipoDocumento = 3,
        }

        public enum Conhecimento
        {
            AmbienteEmissaoCTe = 1,
            Empresa = 2,
            Filial = 3,
            Grupo = 4,
            NumeroLoteCTe = 5,
            UfEmissorCTe = 6,
        }

        /// <summary>
        /// DataProcessamento is not the column name, so its AtributoEnum supplies
        /// "dtprocessamento". NumeroProtocolo needs no attribute.
        /// </summary>
        public enum DocumentoEletronicoCancelamento
        {
            [AtributoEnum(Valor = "dtprocessamento")]
            DataProcessamento = 1,
            NumeroProtocolo = 2,
        }

        public enum DocumentoEletronicoContingencia
        {
            ServicoVirtualContingencia = 1,
        }

        public enum DocumentoEletronicoEventoRegistrado
        {
            AmbienteEmissao = 1,
            CnpjCpfCodigoEmissorDocumento = 2,
            DiferenciadorNumeroDocumento = 3,
            DocumentoEletronicoEvento = 4,
            EmpresaDocumento = 5,
            FilialDocumento = 6,
            GrupoDocumento = 7,
            IDEvento = 8,
            NumeroLote = 9,
            NumeroSequenciaDocumento = 10,
            SequenciaEvento = 11,
            SerieDocumento = 12,
            TipoDocumento = 13,
            UfEmissorDocumento = 14,
            UnidadeDocumento = 15,
        }

        public enum DocumentoEletronicoLote
        {
            AmbienteEmissao = 1,
            ContingenciaDocumentoEletronico = 2,
            DtInc = 3,
            Filial = 4,
            LoteFechado = 5,
            ModalidadeContingencia = 6,
            NumeroReciboEntrega = 7,
            Situacao = 8,
            Unidade = 9,
        }

        /// <summary>
        /// Filial, Serie and Unidade map through AtributoEnum to filialdocumento, seriedocumento
        /// and unidadedocumento, the NomeCampo values of FilialDocumento, SerieDocumento and
        /// UnidadeDocumento in DocumentoEletronicoLote_Documento. The other five members share
        /// their names with that class's properties and carry no attribute.
        /// </summary>
        public enum DocumentoEletronicoLote_Documento
        {
            ChaveAcesso = 1,
            Empresa = 2,
            [AtributoEnum(Valor = "filialdocumento")]
            Filial = 3,
            Grupo = 4,
            NumeroSequenciaDocumento = 5,
            [AtributoEnum(Valor = "seriedocumento")]
            Serie = 6,
            SituacaoInterna = 7,
            [AtributoEnum(Valor = "unidadedocumento")]
            Unidade = 8,
        }

        /// <summary>
        /// The members follow no property order: ChaveWebService is 7, after the proxy members.
        /// Grupo and Empresa, the key columns, have no member.
        /// </summary>
        public enum Empresa_Configuracao
        {
            EnderecoServidorProxy = 1,
            NumeroSerialCertificadoDigital = 2,
            PortaServidorProxy = 3,
            PrazoCteAguardandoProcessarChaveacesso = 4,
            SenhaServidorProxy = 5,
            UsuarioServidorProxy = 6,
            ChaveWebService = 7,
        }

        /// <summary>
        /// An enum with no members leaves only 0 or an unnamed cast value to pass.
        /// </summary>
        public enum Estado
        {
        }

        public enum Estado_Configuracao
        {
            CompacTarArquivoLoteNFe = 1,
        }

        public enum Estado_ParametroDocumentoEletronico
        {
        }

        public enum Filial
        {
            Cnpj = 1,
            Uf = 2,
        }

        public enum Filial_Parametro
        {
            BuscarDocumentos = 1,
        }

        public enum LogEmailEnviado
        {
        }

        public enum LogEmailEnviado_Anexo
        {
        }

        public enum ManifestacaoDestinatario
        {
        }

        public enum ManifestoEletronico
        {
            AmbienteEmissaoMDFe = 1,
            Empresa = 2,
            Filial = 3,
            Grupo = 4,
            UfEmissorMDFe = 5,
        }

        /// <summary>
        /// ChaveAcesso maps to "chaveacessonfe" through AtributoEnum, while the other NF-e columns,
        /// such as NumeroLoteNFe, keep the suffix in their member names.
        /// </summary>
        public enum NotaFiscalSaida
        {
            AmbienteEmissaoNFe = 1,
            [AtributoEnum(Valor = "chaveacessonfe")]
            ChaveAcesso = 2,
            Empresa = 3,
            Filial = 4,
            Grupo = 5,
            NumeroLoteNFe = 6,
            UfEmissorNFe = 7,
        }

        public enum NotaFiscalServico
        {
            AmbienteEmissaoNFSe = 1,
            CodigoVerificacaoNFSe = 2,
            NumeroNFSe = 3,
        }

        public enum PagamentoEletronicoFrete
        {
            Integracao = 1,
        }

        public enum Serie
        {
            Sigla = 1,
        }

        /// <summary>
        /// This enum has only two members, the homologation URL and the production URL.
        /// </summary>
        public enum ServicoVirtualContingencia_Servico
        {
            URLWebServiceDocumentoEletronicoHomologacao = 1,
            URLWebServiceDocumentoEletronicoProducao = 2,
        }

        public enum Unidade_Parametro
        {
            ContingenciaDocumentoEletronico = 1,
            DiferenciadorNumeroPadrao = 2,
            EmitirDocumentoEletronico = 3,
            ModalidadeContingencia = 4,
        }

        public enum XmlDocumentoEletronicoCancelamento
        {
        }

        public enum XmlDocumentoEletronicoInutilizacao
        {
        }

        public enum XmlDocumentoEletronicoLote
        {
        }

        /// <summary>
        /// Like the other empty enums, XmlDocumentoEletronicoLote_Documento can only carry 0 or an
        /// unnamed cast value.
        /// </summary>
        public enum XmlDocumentoEletronicoLote_Documento
        {
        }
    }
}
