/*
 * Holds one log line of an EDI export batch. Its first three key columns share their names and
 * types with the key of LoteExportacaoEdi, and the fourth, SequenciaLog, tells the lines of one
 * batch apart. Each setter calls OnPropertyChanging with the old and new value, assigns, then
 * calls OnPropertyChanged, all in BaseTypes. Instances of this class are what the batch's ChildLog
 * list holds.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Log line of an EDI export batch (public.loteexportacaoedi_log), keyed by grupo,
    /// empresa, sequencia (the batch) and sequencialog.
    /// </summary>
    [global::System.Serializable()]
    public class LoteExportacaoEdi_Log : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Sequencia is a long to match the int8 key of the batch, while SequenciaLog is an int4. A
        /// line is unique only by all four parts, so batch 7 and batch 8 can each have a
        /// SequenciaLog 1.
        /// </summary>
        private long _Sequencia;
        
        private string _Mensagem;
        
        private int _SequenciaLog;
        
        private string _Descricao;
        
        private string _Complemento;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// SequenciaLog starts at 0 on a new object. Its setter stores whatever it is given and
        /// does not pick the next number, so the caller must give each line of a batch a distinct
        /// value.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencialog", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaLog {
            get { return _SequenciaLog; }
            set { OnPropertyChanging("SequenciaLog", _SequenciaLog, value); _SequenciaLog = value; OnPropertyChanged("SequenciaLog"); }
        }

        /// <summary>
        /// Mensagem maps to a text column, while Descricao is varchar. All three text columns are
        /// optional and may be null.
        /// </summary>
        [AtributoCampo(NomeCampo="mensagem", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Mensagem {
            get { return _Mensagem; }
            set { OnPropertyChanging("Mensagem", _Mensagem, value); _Mensagem = value; OnPropertyChanged("Mensagem"); }
        }

        /// <summary>What the export found wrong (a missing datum), without its detail.</summary>
        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        /// <summary>The detail of the description: which record or value it is about.</summary>
        [AtributoCampo(NomeCampo="complemento", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Complemento {
            get { return _Complemento; }
            set { OnPropertyChanging("Complemento", _Complemento, value); _Complemento = value; OnPropertyChanged("Complemento"); }
        }
    }
}
