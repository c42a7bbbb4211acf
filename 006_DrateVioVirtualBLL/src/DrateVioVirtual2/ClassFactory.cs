using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>Makes the XML of a lot of documents, from its tables.</summary>
    public interface IXmlLote
    {
        RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, string pUF, long pNumeroLote);
    }

    /// <summary>Makes the XML of a query of the service's status.</summary>
    public interface IXmlConsStatServ
    {
        XmlDocument ConsultaStatusServico();
    }

    /// <summary>Makes the XML of a number-range void (inutilização).</summary>
    public interface IXmlInutilizacao
    {
        RetornoGeracaoXml GerarXmlInutilizacao(int pGrupo, int pEmpresa, int pSerie, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa);
    }

    /// <summary>Makes the XML of the sending of registered events (a lot of them or one).</summary>
    public interface IXmlEvento
    {
        RetornoGeracaoXml GerarXmlEv(ArgumentContainter pArgumentos);
    }

    /// <summary>Hands out the XML makers of the configuration's document type.</summary>
    public static class ClassFactory
    {
        public static IXmlLote GetXmlLoteInterface(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            switch (pConfiguracao.TipoDocumento)
            {
                case Types.Enums.TipoDocumento.NFe:
                    return new NFe.XmlLote(pConexao, pConfiguracao);
                case Types.Enums.TipoDocumento.CTe:
                    return new CTe.XmlLote(pConexao, pConfiguracao);
                case Types.Enums.TipoDocumento.MDFe:
                    // An MDF-e's event goes as a lot of its own, read as the lot of the event's document type.
                    if (pConfiguracao.RegistroEvento)
                        return new XmlEventoDocumento(pConexao, pConfiguracao);
                    return new MDFe.XmlLote(pConexao, pConfiguracao);
                default:
                    throw NaoHomologado("lote", pConfiguracao);
            }
        }

        public static IXmlConsStatServ GetXmlConsStatServInterface(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            return new XmlConsStatServ(pConfiguracao);
        }

        public static IXmlInutilizacao GetXmlInutilizacaoInterface(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            return new XmlInutilizacao(pConfiguracao);
        }

        public static IXmlEvento GetXmlEventoInterface(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            switch (pConfiguracao.TipoDocumento)
            {
                case Types.Enums.TipoDocumento.NFe:
                    return new NFe.XmlEvento(pConexao, pConfiguracao);
                case Types.Enums.TipoDocumento.CTe:
                case Types.Enums.TipoDocumento.MDFe:
                    return new XmlEventoDocumento(pConexao, pConfiguracao);
                default:
                    throw NaoHomologado("evento", pConfiguracao);
            }
        }

        private static Exception NaoHomologado(string pMensagem, IConfiguracao pConfiguracao)
        {
            return new NotSupportedException(string.Format("Geração do XML de {0} não homologada para o tipo de documento {1}.", pMensagem, pConfiguracao.TipoDocumento));
        }
    }
}
