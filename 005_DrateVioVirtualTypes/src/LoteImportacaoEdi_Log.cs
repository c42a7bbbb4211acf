/*
 * Holds one refused-line record of an EDI import batch. Its first three key columns share their
 * names and types with the key of LoteImportacaoEdi, and SequenciaLog numbers the records within
 * one batch. Every setter runs OnPropertyChanging with the old and new value, then the assignment,
 * then OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Log line of an EDI import batch (public.loteimportacaoedi_log), keyed by grupo,
    /// empresa, sequencia (the batch) and sequencialog: a line of the file that was refused, and why.
    /// </summary>
    [global::System.Serializable()]
    public class LoteImportacaoEdi_Log : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        private long _Sequencia;
        
        /// <summary>
        /// SequenciaLog is part of the key and starts at 0. The setter does not assign numbers, so
        /// two records of one batch must be given different values by the caller.
        /// </summary>
        private int _SequenciaLog;
        
        /// <summary>
        /// Linha is required and so is a plain int. It is independent of SequenciaLog, since
        /// nothing relates the two, so SequenciaLog 3 may carry Linha 57.
        /// </summary>
        private int _Linha;
        
        /// <summary>
        /// Mensagem is an optional varchar and may be null even though Linha is required.
        /// </summary>
        private string _Mensagem;
        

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

        [AtributoCampo(NomeCampo="sequencialog", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaLog {
            get { return _SequenciaLog; }
            set { OnPropertyChanging("SequenciaLog", _SequenciaLog, value); _SequenciaLog = value; OnPropertyChanged("SequenciaLog"); }
        }

        [AtributoCampo(NomeCampo="linha", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Linha {
            get { return _Linha; }
            set { OnPropertyChanging("Linha", _Linha, value); _Linha = value; OnPropertyChanged("Linha"); }
        }

        [AtributoCampo(NomeCampo="mensagem", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Mensagem {
            get { return _Mensagem; }
            set { OnPropertyChanging("Mensagem", _Mensagem, value); _Mensagem = value; OnPropertyChanged("Mensagem"); }
        }
    }
}
