using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;
using DrateVio.Virtual.Services.DrateVioVirtual2.MDFe;

using DrateVio.Virtual.OpenAccess;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
	/// <summary>
	/// Classe de consulta
	/// </summary>
	public class Consulta : BaseBLL
	{
		/// <summary>
		/// Kept from the constructor but never read by any method shown in this class.
		/// </summary>
		private string chaveAcessoWS;

		/// <summary>
		/// Construtor padrão da classe de consulta
		/// </summary>
		/// <param name="pConexao">Conexão com o banco de dados</param>
		/// <param name="pChaveAcessoWS">Chave de acesso para autenticação</param>
		public Consulta(PelvivioConnection pConexao, string pChaveAcessoWS)
			: base(pConexao)
		{
			chaveAcessoWS = pChaveAcessoWS;
		}

		/// <summary>
		/// Consulta a situação do elemento.
		/// </summary>
		/// <param name="pChaveAcessoDocumento">Chave de acesso do elemento a ser conulstado</param>
		/// <returns>Resultado da consulta</returns>
		public string ConsultarSituacao(string pChaveAcessoDocumento, bool pConsultarTerceiro = false, int pGrupo = 0, int pEmpresa = 0, int pFilial = 0, int pUnidade = 0)
		{
			string xmlRet = null;
			RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

			try
			{
				// Seleciona o tipo do documento eletrônico vai ser enviado.
				TipoDocumento tDocumentoEletronico_Chave = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumento);

				// Chama os métodos correspondentes ao tipo do Documento.
				switch ((int)tDocumentoEletronico_Chave)
				{
					case (int)TipoDocumento.CTe:
						using (CTe.ConsultaSituacao cons = new CTe.ConsultaSituacao(Conexao))
						{
                            // Completo is fixed here, unlike SincronizarSituacaoFacade, which
                            // takes the processing mode from its caller.
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, pConsultarTerceiro, pGrupo, pEmpresa, pFilial, pUnidade);
							// XmlRetorno is read inside the using block, before the handler is
							// disposed.
							xmlRet = cons.XmlRetorno;
						}
						break;

					case (int)TipoDocumento.NFe:
						using (NFe.ConsultaSituacao cons = new NFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, pConsultarTerceiro, pGrupo, pEmpresa, pFilial, pUnidade);
							xmlRet = cons.XmlRetorno;
						}
						break;

					case (int)TipoDocumento.MDFe:
						using (MDFe.ConsultaSituacao cons = new MDFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, pConsultarTerceiro, pGrupo, pEmpresa, pFilial, pUnidade);
							xmlRet = cons.XmlRetorno;
						}
						break;

					default:
						// Leaving the default value of retorno in place would make the final
						// return hand back a null xmlRet, so Sucesso is forced to false here.
						retorno.Sucesso = false;
						retorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para consulta de situação.", tDocumentoEletronico_Chave.DescriptionOf());
						
						break;
				}
			}
			catch (Exception e)
			{
				retorno.Sucesso = false;
				retorno.SetMensagem("Erro ao tentar consultar o documento de chave de acesso " + pChaveAcessoDocumento, e);
			}

			// The error message and exception are carried out in the serialized object rather than
			// rethrown.
			return retorno.Sucesso ? xmlRet : retorno.Serialize();
		}
		
		/// <summary>
		/// This has the same flow and return contract as ConsultarSituacao. It never consults on
		/// behalf of a third party and always passes zero for grupo, empresa, filial and unidade.
		/// </summary>
		public string ConsultarProtocolo(string pChaveAcessoDocumento)
		{
			string xmlRet = null;
			RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
			
			try
			{
				// Seleciona o tipo do documento eletrônico vai ser enviado.
				TipoDocumento tDocumentoEletronico_Chave = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumento);

				// Chama os métodos correspondentes ao tipo do Documento.
				switch ((int)tDocumentoEletronico_Chave)
				{
					case (int)TipoDocumento.CTe:
						using (CTe.ConsultaSituacao cons = new CTe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
							xmlRet = cons.XmlRetorno;
						}
						break;

					case (int)TipoDocumento.NFe:
						using (NFe.ConsultaSituacao cons = new NFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
							xmlRet = cons.XmlRetorno;
						}
						break;

					case (int)TipoDocumento.MDFe:
						using (MDFe.ConsultaSituacao cons = new MDFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = TipoProcessamentoConsulta.Completo;
                            retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
							xmlRet = cons.XmlRetorno;
						}
						break;

					default:
						retorno.Sucesso = false;
						retorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para consulta de situação.", tDocumentoEletronico_Chave.DescriptionOf());
						
						break;
				}
			}
			catch (Exception e)
			{
				retorno.Sucesso = false;
				retorno.SetMensagem("Erro ao tentar consultar o documento de chave de acesso " + pChaveAcessoDocumento, e);
			}

			return retorno.Sucesso ? xmlRet : retorno.Serialize();
		}

		/// <summary>
		/// Consulta o recibo do lote passado por parâmetro.
		/// </summary>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Empresa a qual o lote pertence</param>
		/// <param name="pUF">UF de envio do lote</param>
		/// <param name="pTipoDocumento">Tipo do documento eletrônico</param>
		/// <param name="pNumeroLote">Número do recibo para consulta</param>
		/// <returns>Resultado da consulta</returns>
		public RetornoDrateVioVirtual2 ConsultarRecibo(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			// The identifiers are set up front so the default branch and the catch still report
			// which lot failed. A successful handler call replaces this whole object with its own
			// result.
			RetornoDrateVioVirtual2 retorno = new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote };

			try
			{
				TipoDocumento tipoDocEletronico = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

				switch ((int)tipoDocEletronico)
				{
					case (int)TipoDocumento.CTe:
						using (CTe.ConsultaRecibo cons = new CTe.ConsultaRecibo(Conexao))
						{
							retorno = cons.Consultar(pGrupo, pEmpresa, pUF, pNumeroLote);
						}
						break;

					case (int)TipoDocumento.NFe:
						using (NFe.ConsultaRecibo cons = new NFe.ConsultaRecibo(Conexao))
						{
							retorno = cons.Consultar(pGrupo, pEmpresa, pUF, pNumeroLote);
						}
						break;

					case (int)TipoDocumento.MDFe:
						using (MDFe.ConsultaRecibo cons = new MDFe.ConsultaRecibo(Conexao))
						{
							retorno = cons.Consultar(pGrupo, pEmpresa, pUF, pNumeroLote);
						}
						break;

					default:
						retorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
						retorno.Mensagem = String.Format("Tipo de documento {0} não homologado para consulta de recibo.", tipoDocEletronico.DescriptionOf());
						break;
				}

				// This runs after every branch, including the unsupported-type default, and after
				// the handler has already returned. If it throws, the catch overwrites the
				// situation and message on whichever retorno is current, even a successful handler
				// result.
				Maintenance.SalvarXMLDistribuicao distribuicao = new Maintenance.SalvarXMLDistribuicao(Conexao);
				distribuicao.SalvarXMLEmissao(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
			}
			catch (Exception e)
			{
				retorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
				retorno.SetMensagem("Erro ao tentar consultar o recibo do lote " + pNumeroLote, e);
			}

			return retorno;
		}

		/// <summary>
		/// Consulta pelo recibo gerado a partir de uma entrega de arquivo para processamento.
		/// O método utiliza a tabela de lotes em DocumentoEletronicoLote para rastrear os dados necessários.
		/// </summary>
		/// <param name="pTipoDocumento">Tipo do documento</param>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Empresa da mensagem de entrega do documento</param>
		/// <param name="pFilial">Filial da mensagem de entrega do documento</param>
		/// <param name="pUnidade">Unidade da mensagem de entrega do documento</param>
		/// <param name="pNumeroReciboEntrega">Recibo registrado pelo método de processamento de arquivos</param>
		/// <returns>Resultado da consulta</returns>
		public RetornoDrateVioVirtual2 ConsultarRecibo(int pTipoDocumento,int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pNumeroReciboEntrega)
		{
			Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote();
			try
			{
				using (BLL.DocumentoEletronicoLote bllLote = new BLL.DocumentoEletronicoLote(this.Conexao))
				{
					// The primary-key columns are added before the select so the returned row
					// carries the lot's key fields used below.
					bllLote.AddColumnsPK();

					lote = bllLote.SelectByRecibo(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pNumeroReciboEntrega);

					if (!lote.HasRow)
					{
						// A missing lot is turned into an exception so it goes through the same
						// error path as a database failure.
						throw new Exception("Lote não encontrado.");
					}
				}
			}
			catch (Exception e)
			{
				// This error object only carries the document type. Grupo, empresa, UF and lot
				// number are unknown at this point.
				RetornoDrateVioVirtual2 retProcError = new RetornoDrateVioVirtual2(pTipoDocumento);
				retProcError.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErros;
				retProcError.SetMensagem("Erro ao tentar consultar o recibo " + pNumeroReciboEntrega, e);
				return retProcError;
			}

			// This call sits outside the try, so its failures are handled by the other overload's
			// own catch, not the one above.
			return ConsultarRecibo(lote.Grupo,lote.Empresa,lote.Uf,lote.TipoDocumento, lote.NumeroLote);
		}
		
		/// <summary>
		/// Sincroniza a situacao do documento, incluindo os eventos
		/// </summary>
		public RetornoDrateVioVirtual2Simples SincronizarSituacao(string pChaveAcessoDocumento)
		{
			return SincronizarSituacaoFacade(pChaveAcessoDocumento, TipoProcessamentoConsulta.Completo);
		}

		/// <summary>
		/// Sincroniza os eventos do documento
		/// </summary>
		public RetornoDrateVioVirtual2Simples SincronizarEventos(string pChaveAcessoDocumento)
		{
			return SincronizarSituacaoFacade(pChaveAcessoDocumento, TipoProcessamentoConsulta.Eventos);
		}

		/// <summary>
		/// The same dispatch as ConsultarSituacao, but the handler's mode comes from the caller and
		/// the handler's result object is returned directly. Third-party lookup is always off and
		/// all scope identifiers are zero.
		/// </summary>
		private RetornoDrateVioVirtual2Simples SincronizarSituacaoFacade(string pChaveAcessoDocumento, TipoProcessamentoConsulta pTipoProcessamentoConsulta)
		{
			RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
			
			try
			{
				// Seleciona o tipo do documento eletrônico vai ser enviado.
				TipoDocumento tDocumentoEletronico_Chave = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumento);
				
				// Chama os métodos correspondentes ao tipo do Documento.
				switch ((int)tDocumentoEletronico_Chave)
				{
					case (int)TipoDocumento.CTe:
						using (CTe.ConsultaSituacao cons = new CTe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = pTipoProcessamentoConsulta;
							retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
						}
						break;
						
					case (int)TipoDocumento.NFe:
						using (NFe.ConsultaSituacao cons = new NFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = pTipoProcessamentoConsulta;
							retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
						}
						break;
						
					case (int)TipoDocumento.MDFe:
						using (MDFe.ConsultaSituacao cons = new MDFe.ConsultaSituacao(Conexao))
						{
                            cons.TipoProcessamento = pTipoProcessamentoConsulta;
							retorno = cons.Consultar(pChaveAcessoDocumento, false, 0, 0, 0, 0);
						}
						break;
						
					default:
						retorno.Sucesso = false;
						retorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para envio de lotes.", tDocumentoEletronico_Chave.DescriptionOf());
						
						break;
				}
			}
			catch (Exception e)
			{
				retorno.Sucesso = false;
				retorno.SetMensagem("Erro ao tentar consultar o documento de chave de acesso " + pChaveAcessoDocumento, e);
			}
			
			return retorno;
		}
	}
}
