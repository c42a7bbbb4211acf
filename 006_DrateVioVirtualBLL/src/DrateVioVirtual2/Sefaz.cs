using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// What the SEFAZ messages of the electronic documents share: their namespace, the access key
    /// and the reading of the answers' elements whatever their namespace.
    /// </summary>
    public static class Sefaz
    {
        /// <summary>The namespace of the document type's messages (http://www.portalfiscal.inf.br/nfe, .../cte, .../mdfe).</summary>
        public static string Namespace(TipoDocumento pTipoDocumento)
        {
            return "http://www.portalfiscal.inf.br/" + DocumentoEletronicoLote.SiglaDocumento(pTipoDocumento).ToLowerInvariant();
        }

        /// <summary>The model of the document type in the access key (55 NF-e, 57 CT-e, 58 MDF-e).</summary>
        public static string Modelo(TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case TipoDocumento.NFe:
                    return "55";
                case TipoDocumento.CTe:
                    return "57";
                case TipoDocumento.MDFe:
                    return "58";
                default:
                    throw new ArgumentException("Tipo de documento " + (int)pTipoDocumento + " não tem modelo de chave de acesso.");
            }
        }

        /// <summary>
        /// The 44-digit access key: cUF, AAMM of issue, CNPJ, model, series (3), number (9), form of
        /// issue, the 8-digit random code and the check digit (modulo 11).
        /// </summary>
        public static string ChaveAcesso(int pCodigoUF, DateTime pEmissao, string pCnpj, string pModelo, int pSerie, int pNumero, int pTipoEmissao, int pCodigoNumerico)
        {
            string chave = pCodigoUF.ToString("00") + pEmissao.ToString("yyMM") + SomenteNumeros(pCnpj).PadLeft(14, '0') + pModelo +
                           pSerie.ToString("000") + pNumero.ToString("000000000") + pTipoEmissao + pCodigoNumerico.ToString("00000000");
            return chave + DigitoVerificador(chave);
        }

        /// <summary>
        /// The form of issue (tpEmis) of a lot's documents: 1 normal; a lot issued under a virtual
        /// contingency service (SVC) takes the code of the service of its period (SVC-AN 6, SVC-RS 7,
        /// SVC-SP 8).
        /// </summary>
        public static int TipoEmissao(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao, TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            Types.DocumentoEletronicoLote lote = new DocumentoEletronicoLote(pConexao).Select(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote);
            if (lote.ContingenciaDocumentoEletronico != (int)Types.Enums.ContingenciaDocumentoEletronico.SERVICO_VIRTUAL_CONTINGENCIA ||
                lote.ModalidadeContingencia != (int)Types.Enums.ModalidadeContingenciaDocumento.SVC)
                return 1;
            switch (new DocumentoEletronicoContingencia(pConexao).Select(pGrupo, pEmpresa, lote.Filial, (int)pTipoDocumento, lote.DtInc).ServicoVirtualContingencia)
            {
                case "SVC-AN":
                    return 6;
                case "SVC-RS":
                    return 7;
                case "SVC-SP":
                    return 8;
                default:
                    return 1;
            }
        }

        /// <summary>The modulo 11 check digit of the key's first 43 digits (weights 2 to 9 from the right).</summary>
        public static int DigitoVerificador(string pChave43)
        {
            int soma = 0, peso = 2;
            for (int i = pChave43.Length - 1; i >= 0; i--)
            {
                soma += (pChave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        /// <summary>The digits of a text (a CNPJ or CPF).</summary>
        public static string SomenteNumeros(string pTexto)
        {
            return new string((pTexto ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>A date and time as SEFAZ writes them (with the UTC offset).</summary>
        public static string DataHora(DateTime pData)
        {
            return pData.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + pData.ToString("zzz", CultureInfo.InvariantCulture);
        }

        /// <summary>A value as SEFAZ writes it, with the given decimals and a point.</summary>
        public static string Valor(decimal pValor, int pDecimais)
        {
            return pValor.ToString("F" + pDecimais, CultureInfo.InvariantCulture);
        }

        /// <summary>The first element of that name (in any namespace) at or under the node, or null.</summary>
        public static XmlElement Elemento(XmlNode pNo, string pNome)
        {
            if (pNo == null)
                return null;
            if (pNo is XmlElement && pNo.LocalName == pNome)
                return (XmlElement)pNo;
            return pNo.SelectSingleNode(".//*[local-name()='" + pNome + "']") as XmlElement;
        }

        /// <summary>The text of the first element of that name at or under the node, or null.</summary>
        public static string Texto(XmlNode pNo, string pNome)
        {
            XmlElement elemento = Elemento(pNo, pNome);
            return elemento == null ? null : elemento.InnerText;
        }

        /// <summary>The number of the first element of that name at or under the node, or 0.</summary>
        public static int Codigo(XmlNode pNo, string pNome)
        {
            int codigo;
            return int.TryParse(Texto(pNo, pNome), out codigo) ? codigo : 0;
        }

        /// <summary>The date and time of the first element of that name at or under the node, or null.</summary>
        public static DateTime? Data(XmlNode pNo, string pNome)
        {
            DateTimeOffset data;
            return DateTimeOffset.TryParse(Texto(pNo, pNome), CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data.LocalDateTime : (DateTime?)null;
        }
    }
}
