/*
 * Queries a remote consultation service through an ApisulConsultasOBJ client. Before each call it
 * copies the caller's LoginWS credentials into a LOGIN header. BuscaCodigoCidadeWS looks up a city
 * by name, UF and country and returns the code of the first match; otherwise it throws with a
 * message that GeraRetornoWSDrateVio builds from the response's error events. BuscarVeiculo
 * queries by plate and vehicle classification and hands the response to Serializacao.Serialize.
 */
using DrateVio.Virtual.Services.WS.SolriRa.ApisulConsultas;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Services.SolriRa
{
    public class ApisulConsulta
    {
        /// <summary>
        /// A new client and LOGIN are built on every call, so no credentials or connection state
        /// are kept between calls. When several cities match, only element [0] is used, and its
        /// CD_CIDADE goes through Convert.ToInt32.
        /// </summary>
        public static int BuscaCodigoCidadeWS(LoginWS pLoginWS, string pPais, string pUF, string pCidade)
        {

            ApisulConsultasOBJ apisulConsultasOBJ = new ApisulConsultasOBJ();

            LOGIN login = new LOGIN();

            login.CD_CLIENTE = pLoginWS.CodigoCliente;
            login.DS_SENHA = pLoginWS.Senha;
            login.DS_USUARIO = pLoginWS.Usuario;
            apisulConsultasOBJ.LOGINValue = login;

            GetCidadeResponseAPISUL_CIDADES apisulConsultas = apisulConsultasOBJ.GetCidade(pCidade, pUF, pPais);

            // The CIDADES wrapper is null-checked before Any, so a response without a city list
            // goes to the error branch.
            if (apisulConsultas.CIDADES != null && apisulConsultas.CIDADES.CIDADE.Any())
            {
                return Convert.ToInt32(apisulConsultas.CIDADES.CIDADE[0].CD_CIDADE);
            }
            else
            {
                // The exception text is only the first error event's message. Any further events
                // are written to the console by GeraRetornoWSDrateVio but are left out of the
                // exception.
                throw new Exception(GeraRetornoWSDrateVio(apisulConsultas, pPais, pUF, pCidade).FirstOrDefault().Mensagem);
            }
        }
        /// <summary>
        /// Turns each EVENTO under ERROS into a NaoOK entry that carries the queried country, UF
        /// and city, in response order. Each message is also echoed to the console. With no ERROS
        /// element it returns an empty list.
        /// </summary>
        private static List<RetornoWSDrateVio> GeraRetornoWSDrateVio(GetCidadeResponseAPISUL_CIDADES pCidadeResult, string pPais, string pUF, string pCidade)
        {
            List<RetornoWSDrateVio> retornoWS = new List<RetornoWSDrateVio>();

            #region Inconsistências

            if (pCidadeResult.ERROS != null)
            {
                foreach (GetCidadeResponseAPISUL_CIDADESERROSEVENTO Mensagem in pCidadeResult.ERROS.EVENTO)
                {
                    RetornoWSDrateVio mensagem = new RetornoWSDrateVio
                    {
                        Pais = pPais,
                        UF = pUF,
                        Cidade = pCidade,
                        Mensagem = Mensagem.Value,
                        SituacaoEnvio = Enums.SituacaoEnvio.NaoOK
                    };

                    retornoWS.Add(mensagem);

                    Console.WriteLine(mensagem.Mensagem);
                }
            }

            #endregion

            return retornoWS;
        }

        public int BuscarVeiculo(LoginWS pLoginWS, string pPlacaVeiculo, Enums.ClassificacaoVeiculo enuClassificacaoVeiculo)
        {

            ApisulConsultasOBJ apisulConsultasOBJ = new ApisulConsultasOBJ();

            LOGIN login = new LOGIN();

            login.CD_CLIENTE = pLoginWS.CodigoCliente;
            login.DS_SENHA = pLoginWS.Senha;
            login.DS_USUARIO = pLoginWS.Usuario;
            apisulConsultasOBJ.LOGINValue = login;

            // The classification is sent as the enum member's name, produced by ToString.
            var getVeiculoResponse = apisulConsultasOBJ.GetVeiculo(pPlacaVeiculo, enuClassificacaoVeiculo.ToString());

            Serializacao.Serialize(getVeiculoResponse);

            return 1;
        }

    }
}
