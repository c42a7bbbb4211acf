/*
 * Looks up electronic freight payment data for a group, company and payment sequence, with each
 * method turning one scalar query result into a typed value. The administrator code comes from a
 * database function, the version from the administrator configuration row, and the integration
 * type from the payment table's integracao column. Every query runs on the connection given to the
 * constructor, except the static version lookup, which takes its own.
 */
using System;
using System.Data;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.DAL.PEF
{
    public class Geral : BaseSQLFactory
    {
        public Geral(PelvivioConnection pConexao)
            : base(pConexao)
        { 
        
        }

        public int ObterCodigoAdministrora(int pGrupo, int pEmpresa, long pSequenciaPEF )
        {
            // ToSqlValue turns each argument into SQL literal text for the function call.
            string comandoSQL = String.Format("select fnc_pagamentoeletronicofrete_obteradminsitradora({0},{1},{2})",
                pGrupo.ToSqlValue(), pEmpresa.ToSqlValue(), pSequenciaPEF.ToSqlValue());


            return Convert.ToInt32(ExecuteScalar(comandoSQL));
        }

        public String ObterVersao(Adiministradora pAdministradora, int pGrupo, int pEmpresa)
        {
            // Only the versao column is requested, on this object's connection.
            return (new AdministradoraPEF_Configuracao(PelvivioConection).Select((int)pAdministradora, pGrupo, pEmpresa, "versao")).Versao;
        }

        public static String ObterVersao(PelvivioConnection pConexao, Adiministradora pAdministradora, int pGrupo, int pEmpresa)
        {
            return (new AdministradoraPEF_Configuracao(pConexao).Select((int)pAdministradora, pGrupo, pEmpresa, "versao")).Versao;
        }

        public TipoIntegracao ObterTipoIntegracao(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {   
            // The three filters are joined by AND, so a row must match grupo, empresa and
            // sequencia together.
            WhereCollection where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);

            string comandoSQL = @"SELECT integracao FROM pagamentoeletronicofrete WHERE " + where.ToString();
            return EnumHelper.EnumValueOf<TipoIntegracao>(DAL.BancoDados.Cast.ToInt32(Generico.ExecuteScalar(PelvivioConection, comandoSQL), 1));
        }

    }
}
