/*
 * Sends an electronic-document batch to processing by dispatching on its document type. CTe, NFe
 * and MDFe batches go to their own reception classes, while EventoAN batches pass through a second
 * dispatch keyed on the type of the document the events belong to. Unsupported types and
 * exceptions come back as a RetornoDrateVioVirtual2 marked ProcessadoComErros rather than as
 * thrown errors. A separate argument class carries the certificate, request XML and configuration
 * for one transmission, plus a slot for the response.
 */
using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.DrateVioVirtual2;

using DrateVio.Virtual.OpenAccess;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
	public class Envio : BaseBLL
	{
		private string chaveAcessoWS;
		
		public Envio(PelvivioConnection pConexao, string pChaveAcessoWS)
			: base(pConexao)
		{
			chaveAcessoWS = pChaveAcessoWS;
		}
		

		/// <summary>
		/// Envia o lote para processamento na SEFAZ.
		/// </summary>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Empresa a qual o lote pertence</param>
		/// <param name="pUF">UF de envio do lote</param>
		/// <param name="pTipoDocumento">Tipo do documento eletrônico</param>
		/// <param name="pNumeroLote">Número do lote a ser enviado</param>
		/// <returns>Resultado da operação</returns>
		public RetornoDrateVioVirtual2 EnviarLote(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			// The return starts prefilled with the batch identity, so the default and catch paths
			// still report which group, company, UF and batch failed; a successful branch replaces
			// it with the reception's own object.
			RetornoDrateVioVirtual2 retorno = new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote };

			try
			{
				TipoDocumento tipoDocEletronico = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

				switch ((int)tipoDocEletronico)
				{
					case (int)TipoDocumento.CTe:
						// The log folder is set on the shared connection before the reception
						// object is built on that same connection, so each document type logs
						// under its own folder.
						Conexao.SetupLog(@"DrateVioVirtual2\CTe\Log");
						using (CTe.Recepcao env = new CTe.Recepcao(Conexao))
						{
							retorno = env.Enviar(pGrupo, pEmpresa, pUF, tipoDocEletronico, pNumeroLote);
						}
						break;

					case (int)TipoDocumento.NFe:
						Conexao.SetupLog(@"DrateVioVirtual2\NFe\Log");
						using (NFe.Recepcao env = new NFe.Recepcao(Conexao))
						{
							retorno = env.Enviar(pGrupo, pEmpresa, pUF, tipoDocEletronico, pNumeroLote);
						}
						break;

					case (int)TipoDocumento.MDFe:
						Conexao.SetupLog(@"DrateVioVirtual2\MDFe\Log");
						using (MDFe.Recepcao env = new MDFe.Recepcao(Conexao))
						{
							retorno = env.Enviar(pGrupo, pEmpresa, pUF, tipoDocEletronico, pNumeroLote);
						}
						break;
						
					case (int)TipoDocumento.EventoAN:
						// Events need their own routing because the reception class depends on the
						// type of the original document, not on EventoAN itself.
						retorno = EnviarLoteEvento(pGrupo, pEmpresa, pUF, tipoDocEletronico, pNumeroLote);
						break;

					default:
						retorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
						retorno.Mensagem = String.Format("Tipo de documento {0} não homologado para envio de lotes.", tipoDocEletronico.DescriptionOf());
						break;
				}
			}
			catch (Exception e)
			{
				// Exceptions from the type conversion, the dispatch or the send land here. If the
				// reception had not yet returned, retorno still holds the prefilled identity, and
				// the error message is attached to it.
				retorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
				retorno.SetMensagem("Erro ao tentar enviar o Lote " + pNumeroLote, e);
			}

			return retorno; 
		}
		
		/// <summary>
		/// Has no try/catch of its own, so its exceptions propagate to the catch in EnviarLote.
		/// </summary>
		private RetornoDrateVioVirtual2 EnviarLoteEvento(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
		{
			RetornoDrateVioVirtual2 retorno = new RetornoDrateVioVirtual2((int)pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote };
			
			// Pega o documento original do evento
			TipoDocumento tipoDocumentoOriginal = pTipoDocumento;
			if(tipoDocumentoOriginal == TipoDocumento.EventoAN)
			{
				// From EnviarLote this branch is always taken, since that caller passes only
				// EventoAN; the original type is resolved from the registered events for this
				// batch.
				tipoDocumentoOriginal = BLL.DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(this.Conexao, pGrupo, pEmpresa, pUF, pNumeroLote);
			}
			
			// Seleciona o tipo do documento eletrônico do evento, conforme seu modelo, que será enviado.
			switch ((int)tipoDocumentoOriginal)
			{
				case (int)TipoDocumento.CTe:
					Conexao.SetupLog(@"DrateVioVirtual2\CTe\Log");
					using (CTe.RecepcaoEvento env = new CTe.RecepcaoEvento(Conexao))
					{
						// CTe and NFe event receptions take an argument container marked as a
						// batch send, while MDe and MDFe take the batch parameters directly; in
						// every branch pTipoDocumento stays EventoAN.
						ArgumentContainter arg = new ArgumentContainter(pGrupo, pEmpresa, pTipoDocumento);
						arg.ObjetoEnvio = ObjetoEnvio.Lote;
						arg.PreencheLote(pGrupo, pEmpresa, pTipoDocumento, pUF, pNumeroLote);
						
						retorno = env.Enviar(arg);
					}
					break;
					
				case (int)TipoDocumento.NFe:
					Conexao.SetupLog(@"DrateVioVirtual2\NFe\Log");
					using (NFe.RecepcaoEvento env = new NFe.RecepcaoEvento(Conexao))
					{
						ArgumentContainter arg = new ArgumentContainter(pGrupo, pEmpresa, pTipoDocumento);
						arg.ObjetoEnvio = ObjetoEnvio.Lote;
						arg.PreencheLote(pGrupo, pEmpresa, pTipoDocumento, pUF, pNumeroLote);
						
						retorno = env.Enviar(arg);
					}
					break;
					
				case (int)TipoDocumento.MDe:
					Conexao.SetupLog(@"DrateVioVirtual2\MDe\Log");
					using (MDe.RecepcaoEvento env = new MDe.RecepcaoEvento(Conexao))
					{
						retorno = env.Enviar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
					}
					break;
					
				case (int)TipoDocumento.MDFe:
					Conexao.SetupLog(@"DrateVioVirtual2\MDFe\Log");
					using (MDFe.RecepcaoEvento env = new MDFe.RecepcaoEvento(Conexao))
					{
						retorno = env.Enviar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
					}
					break;
					
				default:
					retorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
					// The message names the resolved original type, not EventoAN, so the
					// unsupported model is reported by its own description.
					retorno.Mensagem = String.Format("Tipo de documento {0} não homologado para envio de evento por lote.", tipoDocumentoOriginal.DescriptionOf());
					break;
			}
			
			return retorno;
		}
	}
	
	/// <summary>
	/// Objeto que encapsula os dados necessários para transmissão de uma requisição de 
	/// serviço à SEFAZ.
	/// </summary>
	public class TransmitirXmlSefazEventArgs
	{
		/// <summary>
		/// Certificate, request XML and configuration are set only by the three-argument
		/// constructor and are read-only; the parameterless constructor leaves them null.
		/// </summary>
		private	System.Security.Cryptography.X509Certificates.X509Certificate2 certificado;
		private System.Xml.XmlDocument xmlEnvio;
		private System.Xml.XmlDocument xmlResposta;
		private Configuracao configuracoes;
		
		public TransmitirXmlSefazEventArgs()
		{
		}
		
		public TransmitirXmlSefazEventArgs(System.Security.Cryptography.X509Certificates.X509Certificate2 pCertificado, System.Xml.XmlDocument pXmlEnvio, Configuracao pConfiguracoes)
		{
			this.certificado = pCertificado;
			this.xmlEnvio = pXmlEnvio;
			this.configuracoes = pConfiguracoes;
		}
		
		public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado
		{
			get{ return this.certificado; }
		}
		
		public System.Xml.XmlDocument XmlEnvio
		{
			get{ return this.xmlEnvio; }
		}
		
		public System.Xml.XmlDocument XmlResposta
		{
			get{ return this.xmlResposta; }
			// Only the response is writable, so whoever performs the transmission can fill it in
			// after sending.
			set{ this.xmlResposta = value; }
		}
		
		public Configuracao Configuracoes
		{
			get{ return this.configuracoes; }
		}
	}
}
