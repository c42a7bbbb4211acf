/*
 * Reads countries by code and runs the database import of EDI country codes. Select filters
 * public.pais on its varchar codigo and can limit the loaded columns. ImportarCodigosEDI calls the
 * function fnc_pais_importaredi and streams back the first column of each row it returns. The
 * table has no sequence, so GeraSequencia always throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types.DbTypes;
using DrateVio.Virtual.OpenAccess;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.DAL.Dominio;
using DrateVio.Virtual.DAL.Variaveis;
using DrateVio.Virtual.Types;
        
namespace DrateVio.Virtual.DAL
{
    public class Pais: BaseDALFactory
    {
        public Pais(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "pais";
        }
        
        
        public DrateVio.Virtual.Types.Pais Select(System.String pCodigo, params string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();
            
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("codigo", "varchar", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pCodigo));
            
            // A non-empty pCamposCarregar loads only those columns; null or an empty array falls
            // through to a select of the whole row.
            if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.Pais>(sql.ToString(),pCamposCarregar);
            }
            
            return base.Select<DrateVio.Virtual.Types.Pais>(sql.ToString());
        }
        
        public DrateVio.Virtual.Types.Pais Select(System.String pCodigo)
        {
            // The null literal binds as the params array itself, not as one null element, so the
            // check above sees a null array and every column is loaded.
            return Select(pCodigo, null);
        }
        
        
        public Int64 GeraSequencia()
        {
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"pais\": Sem sequencia");
        }

        public IEnumerable<string> ImportarCodigosEDI(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEDI)
        {
            ArgumentBuilder args = new ArgumentBuilder();
            args.Append("int", pGrupo);
            args.Append("int", pEmpresa);
            args.Append("int", pFilial);
            args.Append("int", pUnidade);
            args.Append("int", pCodigoUsuario);
            args.Append("int", pCodigoEDI);
            args.Append("varchar", null);

            // Seven arguments go to the function in a fixed order: the six integers from the
            // caller, then a trailing varchar sent as null.
            string sql = string.Format("SELECT * FROM fnc_pais_importaredi({0})", args.ToString());

            DbDataReader leitor = Generico.SelectByQueryString<DbDataReader>(this.PelvivioConection, sql);

            // The method is an iterator, so the query runs only when the caller starts
            // enumerating. Each value is yielded as soon as its row is read, and the line after
            // the loop runs only once the caller has read past the last row.
            while(leitor.Read())
            {
                yield return BancoDados.Cast.ToString(leitor[0]);
            }

            Generico.CloseConnection();
        }
        
    }
}
