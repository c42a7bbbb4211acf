/*
 * Models one receipt header of the WMS exchange tables as a mutable row object; the upper-case
 * property names mirror the lower-case column names given in each AtributoCampo. Each setter calls
 * OnPropertyChanging with the old and new value, stores the value, then calls OnPropertyChanged.
 * Unlike the state and branch types, the varchar columns here carry a TamanhoSql limit, and RCFLAG
 * is a one-character code. The receipt's lines are CHPRECEIPTDETAIL rows whose RDRECEIPT holds
 * this receipt number.
 */
namespace DrateVio.Virtual.Types.InforExchange {
    using System;
    using System.Data;


    /// <summary>
    /// A receipt of the WMS integration database (public.chpreceipt), keyed by its number: the goods
    /// a storer expects in a warehouse, as this system sends them (RCFLAG: 0 new, 2 changed).
    /// </summary>
    [global::System.Serializable()]
    public class CHPRECEIPT : BaseTypes {
        
        /// <summary>
        /// Optional and not part of the key, so one receipt number cannot appear under two
        /// warehouses in this table.
        /// </summary>
        private string _RCWHSEID;
        
        /// <summary>
        /// The only key column: required and at most 10 characters. The setter stores whatever
        /// string it gets, so a longer number has to be caught before saving.
        /// </summary>
        private string _RCRECEIPT;
        
        /// <summary>
        /// Optional reference of up to 32 characters, separate from the 10-character RCRECEIPT key.
        /// </summary>
        private string _RCEXTERNRECEIPT;
        
        /// <summary>
        /// Storer and carrier codes are each limited to 15 characters.
        /// </summary>
        private string _RCSTORER;
        
        /// <summary>
        /// Nullable, so an unset date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _RCRECEIPTDATE;
        
        private string _RCCARRIER;
        
        /// <summary>
        /// Held as a nullable decimal, so fractions fit in the object and null is distinct from 0.
        /// </summary>
        private global::System.Nullable<decimal> _RCOPENQTY;
        
        /// <summary>
        /// Status and type codes are up to 10 characters each.
        /// </summary>
        private string _RCSTATUS;
        
        /// <summary>
        /// Gross weight and total volume are optional decimals: null means no value was given,
        /// while 0 is a stated zero.
        /// </summary>
        private global::System.Nullable<decimal> _RCGROSSWEIG;
        
        private global::System.Nullable<decimal> _RCTOTALVOL;
        
        private string _RCTYPE;
        
        /// <summary>
        /// The only varchar column in this class with TamanhoSql 0.
        /// </summary>
        private string _RCNOTES;
        
        /// <summary>
        /// A required one-character string holding a single code such as "0" or "2"; a value of two
        /// or more characters will not fit the column.
        /// </summary>
        private string _RCFLAG;
        

        /// <summary>
        /// Setters call both hooks even when the new value equals the old one, so loading a row
        /// with identical data still calls them once per property.
        /// </summary>
        [AtributoCampo(NomeCampo="rcwhseid", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCWHSEID {
            get { return _RCWHSEID; }
            set { OnPropertyChanging("RCWHSEID", _RCWHSEID, value); _RCWHSEID = value; OnPropertyChanged("RCWHSEID"); }
        }

        [AtributoCampo(NomeCampo="rcreceipt", TipoSql="varchar", TamanhoSql=10, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCRECEIPT {
            get { return _RCRECEIPT; }
            set { OnPropertyChanging("RCRECEIPT", _RCRECEIPT, value); _RCRECEIPT = value; OnPropertyChanged("RCRECEIPT"); }
        }

        [AtributoCampo(NomeCampo="rcexternreceipt", TipoSql="varchar", TamanhoSql=32, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCEXTERNRECEIPT {
            get { return _RCEXTERNRECEIPT; }
            set { OnPropertyChanging("RCEXTERNRECEIPT", _RCEXTERNRECEIPT, value); _RCEXTERNRECEIPT = value; OnPropertyChanged("RCEXTERNRECEIPT"); }
        }

        [AtributoCampo(NomeCampo="rcstorer", TipoSql="varchar", TamanhoSql=15, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCSTORER {
            get { return _RCSTORER; }
            set { OnPropertyChanging("RCSTORER", _RCSTORER, value); _RCSTORER = value; OnPropertyChanged("RCSTORER"); }
        }

        [AtributoCampo(NomeCampo="rcreceiptdate", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> RCRECEIPTDATE {
            get { return _RCRECEIPTDATE; }
            set { OnPropertyChanging("RCRECEIPTDATE", _RCRECEIPTDATE, value); _RCRECEIPTDATE = value; OnPropertyChanged("RCRECEIPTDATE"); }
        }

        [AtributoCampo(NomeCampo="rccarrier", TipoSql="varchar", TamanhoSql=15, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCCARRIER {
            get { return _RCCARRIER; }
            set { OnPropertyChanging("RCCARRIER", _RCCARRIER, value); _RCCARRIER = value; OnPropertyChanged("RCCARRIER"); }
        }

        [AtributoCampo(NomeCampo="rcopenqty", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> RCOPENQTY {
            get { return _RCOPENQTY; }
            set { OnPropertyChanging("RCOPENQTY", _RCOPENQTY, value); _RCOPENQTY = value; OnPropertyChanged("RCOPENQTY"); }
        }

        [AtributoCampo(NomeCampo="rcstatus", TipoSql="varchar", TamanhoSql=10, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCSTATUS {
            get { return _RCSTATUS; }
            set { OnPropertyChanging("RCSTATUS", _RCSTATUS, value); _RCSTATUS = value; OnPropertyChanged("RCSTATUS"); }
        }

        [AtributoCampo(NomeCampo="rcgrossweig", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> RCGROSSWEIG {
            get { return _RCGROSSWEIG; }
            set { OnPropertyChanging("RCGROSSWEIG", _RCGROSSWEIG, value); _RCGROSSWEIG = value; OnPropertyChanged("RCGROSSWEIG"); }
        }

        [AtributoCampo(NomeCampo="rctotalvol", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> RCTOTALVOL {
            get { return _RCTOTALVOL; }
            set { OnPropertyChanging("RCTOTALVOL", _RCTOTALVOL, value); _RCTOTALVOL = value; OnPropertyChanged("RCTOTALVOL"); }
        }

        [AtributoCampo(NomeCampo="rctype", TipoSql="varchar", TamanhoSql=10, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCTYPE {
            get { return _RCTYPE; }
            set { OnPropertyChanging("RCTYPE", _RCTYPE, value); _RCTYPE = value; OnPropertyChanged("RCTYPE"); }
        }

        [AtributoCampo(NomeCampo="rcnotes", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCNOTES {
            get { return _RCNOTES; }
            set { OnPropertyChanging("RCNOTES", _RCNOTES, value); _RCNOTES = value; OnPropertyChanged("RCNOTES"); }
        }

        [AtributoCampo(NomeCampo="rcflag", TipoSql="varchar", TamanhoSql=1, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RCFLAG {
            get { return _RCFLAG; }
            set { OnPropertyChanging("RCFLAG", _RCFLAG, value); _RCFLAG = value; OnPropertyChanged("RCFLAG"); }
        }
    }
}
