/*
 * Reads service configuration parameters from the maintenance tables through DAL objects bound to
 * one shared connection, and creates any missing parameter with a default the caller supplies.
 * RetornaValor handles single values kept on the parameter row. RetornaValorLista handles values
 * kept as separate list rows. Both convert the stored text according to enuFormatoCampo.
 * AcaoPrimeiraExecucao runs a service's first-run action and then writes "false" to its
 * primeiraExecucao parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using MGConstants = DrateVio.Virtual.Types.manutencao;

namespace DrateVio.Virtual.Services.Maintenance
{
    public class ConsultaParametro : Enums
    {
        /// <summary>
        /// Passed to every DAL object this class creates; the class stores it but never disposes
        /// it.
        /// </summary>
        private PelvivioConnection conexao;

        #region Metodos
        public ConsultaParametro(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Runs Fnc_Schema_Manutencao through a GerenciamentoServico that is disposed right after
        /// the call; nothing is returned, so a failure shows up only as an exception.
        /// </summary>
        public void VerificarSchemaManutencao()
        {
            using (GerenciamentoServico DGerenciamentoServico = new GerenciamentoServico(conexao))
            {
                DGerenciamentoServico.Fnc_Schema_Manutencao();
            }
        }

        /// <summary>
        /// Does nothing when pPrimeiraExecucao is false. Otherwise the action runs first and the
        /// parameter is reset afterwards, so if Fnc_Acao_Servico throws, primeiraExecucao keeps its
        /// stored value.
        /// </summary>
        public void AcaoPrimeiraExecucao(int pCodigoServico, bool pPrimeiraExecucao)
        {
            if (pPrimeiraExecucao)
            {
                using (GerenciamentoServico DGerenciamentoServico = new GerenciamentoServico(conexao))
                {
                    DGerenciamentoServico.Fnc_Acao_Servico(pCodigoServico);

                    using (GerenciamentoServico_Parametro DGerenciamentoServico_Parametro = new GerenciamentoServico_Parametro(conexao))
                    {
                        var TGerenciamentoServico_Parametro = DGerenciamentoServico_Parametro.Select(pCodigoServico, "primeiraExecucao");
                        TGerenciamentoServico_Parametro.ValorParametro = "false";
                        DGerenciamentoServico_Parametro.Update(TGerenciamentoServico_Parametro);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload below with Visivel true, so a newly created parameter is stored
        /// with Visivel 1.
        /// </summary>
        public object RetornaValor(int nCodigoServico, enuFormatoCampo FormatoCampo, string NomeParametro, string DescricaoParametro, string ValorPadrao)
        {
            return RetornaValor(nCodigoServico, FormatoCampo, NomeParametro, DescricaoParametro, ValorPadrao, true);
        }

        /// <summary>
        /// Looks the parameter up by service code and name. If it is absent, a row holding
        /// ValorPadrao is inserted and that default is converted; otherwise the stored text is
        /// converted. Example: a Boolean read with default "false" inserts the row and returns a
        /// boxed false; once "True" is stored, the same call returns true because Convert.ToBoolean
        /// ignores case. Text that does not fit the format, such as "1" for Boolean, throws
        /// FormatException.
        /// </summary>
        public object RetornaValor(int nCodigoServico, enuFormatoCampo FormatoCampo, string NomeParametro, string DescricaoParametro, string ValorPadrao, bool Visivel)
        {
            // Returned unchanged when FormatoCampo matches none of the five cases below, and a
            // caller casting it to bool or int then gets InvalidCastException.
            object Retorno = new object();
            string result;
            using (var dGerenciamentoServico_Parametro = new GerenciamentoServico_Parametro(conexao))
            {
                var tGerenciamentoServico_Parametro = dGerenciamentoServico_Parametro.Select(nCodigoServico, NomeParametro);
                if (!tGerenciamentoServico_Parametro.HasRow)
                {
                    tGerenciamentoServico_Parametro.CodigoServico = nCodigoServico;
                    tGerenciamentoServico_Parametro.NomeParametro = NomeParametro;
                    tGerenciamentoServico_Parametro.DescricaoParametro = DescricaoParametro;
                    tGerenciamentoServico_Parametro.FormatoParametro = (int)FormatoCampo;
                    tGerenciamentoServico_Parametro.ValorParametro = ValorPadrao;
                    // Scalar parameters are stored with Lista 2, while RetornaValorLista writes 1.
                    // Visivel maps true to 1 and false to 2.
                    tGerenciamentoServico_Parametro.Lista = 2;
                    tGerenciamentoServico_Parametro.Visivel = Visivel ? 1 : 2;
                    dGerenciamentoServico_Parametro.Insert(tGerenciamentoServico_Parametro);

                    result = ValorPadrao;
                }
                else
                {
                    result = tGerenciamentoServico_Parametro.ValorParametro;
                }

                // Each case boxes the matching type (string, int, bool, decimal, DateTime), which
                // is what callers unbox to; Numeric and DateTime parse with the current culture.
                switch (FormatoCampo)
                {
                    case enuFormatoCampo.Varchar:
                        Retorno = Convert.ToString(result);
                        break;
                    case enuFormatoCampo.Integer:
                        Retorno = Convert.ToInt32(result);
                        break;
                    case enuFormatoCampo.Boolean:
                        Retorno = Convert.ToBoolean(result);
                        break;
                    case enuFormatoCampo.Numeric:
                        Retorno = Convert.ToDecimal(result);
                        break;
                    case enuFormatoCampo.DateTime:
                        Retorno = Convert.ToDateTime(result);
                        break;
                }
            }

            return Retorno;
        }

        public List<object> RetornaValorLista(int nCodigoServico, enuFormatoCampo FormatoCampo, string NomeParametro, string DescricaoParametro, string ValorPadrao)
        {
            return RetornaValorLista(nCodigoServico, FormatoCampo, NomeParametro, DescricaoParametro, ValorPadrao, true);
        }

        /// <summary>
        /// Unlike RetornaValor, the values come from the list table. A missing parameter gets a
        /// header row without ValorParametro plus one list row holding ValorPadrao. Every list row
        /// for the service and name is then read back and converted. Example: the first call for an
        /// Integer list with default "5" returns a one-element list holding 5.
        /// </summary>
        public List<object> RetornaValorLista(int nCodigoServico, enuFormatoCampo FormatoCampo, string NomeParametro, string DescricaoParametro, string ValorPadrao, bool Visivel)
        {
            List<object> Retorno = new List<object>();

            using (GerenciamentoServico_Parametro dGerenciamentoServico_Parametro = new GerenciamentoServico_Parametro(conexao))
            {
                // Created outside a using block, so it is disposed explicitly after the loop.
                GerenciamentoServico_Parametro_Lista dGerenciamentoServico_Parametro_Lista = new GerenciamentoServico_Parametro_Lista(conexao);
                var tGerenciamentoServico_Parametro = dGerenciamentoServico_Parametro.Select(nCodigoServico, NomeParametro);
                if (!tGerenciamentoServico_Parametro.HasRow)
                {
                    tGerenciamentoServico_Parametro.CodigoServico = nCodigoServico;
                    tGerenciamentoServico_Parametro.NomeParametro = NomeParametro;
                    tGerenciamentoServico_Parametro.DescricaoParametro = DescricaoParametro;
                    tGerenciamentoServico_Parametro.FormatoParametro = (int)FormatoCampo;
                    tGerenciamentoServico_Parametro.Lista = 1;
                    tGerenciamentoServico_Parametro.Visivel = Visivel ? 1 : 2;
                    dGerenciamentoServico_Parametro.Insert(tGerenciamentoServico_Parametro);

                    MGConstants.GerenciamentoServico_Parametro_Lista tGerenciamentoServico_Parametro_Lista = new MGConstants.GerenciamentoServico_Parametro_Lista();
                    tGerenciamentoServico_Parametro_Lista.CodigoServico = nCodigoServico;
                    tGerenciamentoServico_Parametro_Lista.NomeParametro = NomeParametro;
                    tGerenciamentoServico_Parametro_Lista.ValorParametro = ValorPadrao;
                    dGerenciamentoServico_Parametro_Lista.Insert(tGerenciamentoServico_Parametro_Lista);
                }

                // An item whose FormatoCampo falls outside the five cases adds nothing, so the
                // list can come back shorter than the rows read, even empty.
                foreach (var item in dGerenciamentoServico_Parametro_Lista.SelectList(nCodigoServico, NomeParametro))
                {
                    switch (FormatoCampo)
                    {
                        case enuFormatoCampo.Varchar:
                            Retorno.Add(Convert.ToString(item.ValorParametro));
                            break;
                        case enuFormatoCampo.Integer:
                            Retorno.Add(Convert.ToInt32(item.ValorParametro));
                            break;
                        case enuFormatoCampo.Boolean:
                            Retorno.Add(Convert.ToBoolean(item.ValorParametro));
                            break;
                        case enuFormatoCampo.Numeric:
                            Retorno.Add(Convert.ToDecimal(item.ValorParametro));
                            break;
                        case enuFormatoCampo.DateTime:
                            Retorno.Add(Convert.ToDateTime(item.ValorParametro));
                            break;
                    }
                }
                dGerenciamentoServico_Parametro_Lista.Dispose();
            }

            return Retorno;
        }
        #endregion
    }
}
