using System;
using System.Collections.Generic;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;

using DrateVio.Virtual.OpenAccess;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
	/// <summary>
	/// Classe de inutilização
	/// </summary>
	public class Inutilizacao : BaseBLL
	{
		/// <summary>
		/// Kept from the constructor but never read by any method shown in this class.
		/// </summary>
		private string chaveAcessoWS;
		
		/// <summary>
		/// Construtor padrão da classe de inutilização
		/// </summary>
		/// <param name="pConexao">Conexão com o banco de dados</param>
		/// <param name="pChaveAcessoWS">Chave de acesso para autenticação</param>
		public Inutilizacao(PelvivioConnection pConexao, string pChaveAcessoWS) : base(pConexao)
		{
			chaveAcessoWS = pChaveAcessoWS;
		}

		/// <summary>
		/// Inutiliza uma numeração de documento, passando a chave de acesso como parâmetro.
		/// </summary>
		/// <param name="pTipoDocumento">Tipo do documento eletrônico</param>
		/// <param name="pChaveAcesso">Chave de acesso do documento a ser inutilizado</param>
		/// <param name="pJustificativa">Justificativa para a inutilização</param>
		/// <returns>Resultado da operação</returns>
		public RetornoDrateVioVirtual2Simples InutilizarDocumento(int pTipoDocumento, string pChaveAcesso, string pJustificativa)
		{
			RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

			try
			{
				TipoDocumento tipoDocEletronico = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

				switch ((int)tipoDocEletronico)
				{
					case (int)TipoDocumento.CTe:
						// No log folder is set up here, unlike InutilizarFaixa, so the handler
						// logs to whatever location the connection already has.
						using (CTe.Inutilizacao inu = new CTe.Inutilizacao(Conexao))
						{
							retorno = inu.InutilizarDocumento(pChaveAcesso, pJustificativa);
						}
						break;
						
					case (int)TipoDocumento.NFe:
						using (NFe.Inutilizacao inu = new NFe.Inutilizacao(Conexao))
						{
							retorno = inu.InutilizarDocumento(pChaveAcesso, pJustificativa);
						}
						break;

					default:
						retorno.Sucesso = false;
						retorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para inutilização de número de documento por chave de acesso.", tipoDocEletronico.DescriptionOf());
						break;
				}
			}
			catch (Exception e)
			{
				retorno.Sucesso = false;
				retorno.SetMensagem("Erro ao tentar inutilizar o numero do documento de chave de acesso " + pChaveAcesso + ".", e);
			}

			return retorno;
		}

		/// <summary>
		/// Inutiliza os números da composição de um lote de envio.
		/// </summary>
		/// <param name="pTipoDocumento">Tipo do documento eletrônico</param>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Empresa a qual o lote pertence</param>
		/// <param name="pUF">UF de envio do lote</param>
		/// <param name="pNumeroLote">Número do lote a ser inutilizado</param>
		/// <param name="pJustificativa">Justificativa para a inutilização</param>
		/// <returns>Resultado da operação</returns>
		public List<RetornoDrateVioVirtual2Simples> InutilizarLote(int pTipoDocumento,int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pJustificativa)
		{
			// This starts empty so that, if the handler throws before returning, the caller gets
			// only the single error entry added in the catch.
			List<RetornoDrateVioVirtual2Simples> listaRetorno = new List<RetornoDrateVioVirtual2Simples>();

			try
			{
				TipoDocumento tipoDocEletronico = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

				switch ((int)tipoDocEletronico)
				{
					case (int)TipoDocumento.CTe:
						using (CTe.Inutilizacao inu = new CTe.Inutilizacao(Conexao))
						{
							listaRetorno = inu.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
						}
						break;

					case (int)TipoDocumento.NFe:
						using (NFe.Inutilizacao inu = new NFe.Inutilizacao(Conexao))
						{
							listaRetorno = inu.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
						}
						break;

					default:
						RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples(){Sucesso = false, DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para inutilização de lote.", tipoDocEletronico.DescriptionOf())};
						listaRetorno.Add(retorno);
						break;
				}
			}
			catch (Exception e)
			{
				RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
				retorno.Sucesso = false;
				retorno.SetMensagem("Erro ao tentar inutilizar o número dos documentos da composição do lote " + pNumeroLote + ".", e);
				listaRetorno.Add(retorno);
			}

			return listaRetorno;
		}

		/// <summary>
		/// Realiza a inutilização de um conjunto de números de documentos.
		/// </summary>
		/// <param name="pTipoDocumento">Tipo do documento</param>
		/// <param name="pGrupo">Grupo da Empresa</param>
		/// <param name="pEmpresa">Empresa</param>
		/// <param name="pFilial">Filial</param>
		/// <param name="pUnidade">Unidade</param>
		/// <param name="pSerie">Série do documento</param>
		/// <param name="pCodigoUsuario">Código do Usuário, disparador da inutilização</param>
		/// <param name="pAno">Ano dos dígitos do número, utilizados na inutilização</param>
		/// <param name="pNumeroInicial">Número incial do imtervalo inutilizado</param>
		/// <param name="pNumeroFinal">Número final do intervalo inutilizado</param>
		/// <param name="pJustificativa">Justificativa da inutilização</param>
		/// <returns>Retorno da requisiçãodo serviço à SEFAZ</returns>
		public RetornoDrateVioVirtual2Simples InutilizarFaixa(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pCodigoUsuario, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
		{
			RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

			try
			{
				TipoDocumento tipoDocEletronico = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

				switch ((int)tipoDocEletronico)
				{
					case (int)TipoDocumento.CTe:
						// The log location is set before the handler is built so range voiding is
						// logged under the type's folder.
						Conexao.SetupLog(@"DrateVioVirtual2\CTe\Log");
						using (CTe.Inutilizacao inu = new CTe.Inutilizacao(Conexao))
						{
							retorno = inu.InutilizarFaixa(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
						}
						break;
						
					case (int)TipoDocumento.NFe:
						Conexao.SetupLog(@"DrateVioVirtual2\NFe\Log");
						using (NFe.Inutilizacao inu = new NFe.Inutilizacao(Conexao))
						{
							retorno = inu.InutilizarFaixa(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
						}
						break;

					default:
						retorno.Sucesso = false;
						retorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para inutilização de faixa.", tipoDocEletronico.DescriptionOf());
						break;
				}
			}
			catch (Exception e)
			{
				retorno.Sucesso = false;
				// Both range limits are included in the message so a failed request can be matched
				// to the numbers it covered.
				retorno.SetMensagem("Erro ao tentar inutilizar a faixa " + pNumeroInicial + " até " + pNumeroFinal, e);
			}

			return retorno;
		}
	}
}
