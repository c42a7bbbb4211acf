/*
 * Models one expected line of a WMS receipt as a mutable row object. RDRECEIPT ties the line to
 * its header and RDRECEIPTLINENO tells lines apart. The line carries the SKU and quantity, ten lot
 * attribute slots whose types depend on the slot number, and optional measures and a price. Each
 * setter calls OnPropertyChanging with the old and new value before storing and OnPropertyChanged
 * after. Each AtributoCampo records the lower-case column, SQL type, size limit and key role.
 * RDFLAG mirrors the header's RCFLAG as a one-character required code.
 */
namespace DrateVio.Virtual.Types.InforExchange {
    using System;
    using System.Data;


    /// <summary>
    /// A line of a receipt of the WMS integration database (public.chpreceiptdetail), keyed by
    /// the receipt and its line number: a SKU expected, with its lot attributes and measures (RDFLAG: 0 new, 2 changed).
    /// </summary>
    [global::System.Serializable()]
    public class CHPRECEIPTDETAIL : BaseTypes {
        
        /// <summary>
        /// Warehouse id of up to 30 characters, like RCWHSEID, and not part of the key.
        /// </summary>
        private string _RDWHSEID;
        
        /// <summary>
        /// Has the same 10-character limit as CHPRECEIPT.RCRECEIPT, so a line's receipt number fits
        /// the header's key exactly.
        /// </summary>
        private string _RDRECEIPT;
        
        /// <summary>
        /// The line number is a string of at most 5 characters, so rows sort as text: "10" comes
        /// before "9" unless the numbers are padded, as in "00009" before "00010". With RDRECEIPT
        /// it forms the key, so a line number may repeat across receipts but not within one.
        /// </summary>
        private string _RDRECEIPTLINENO;
        
        /// <summary>
        /// External receipt reference of up to 32 characters, like RCEXTERNRECEIPT on the header.
        /// </summary>
        private string _RDEXTRECEIPT;
        
        /// <summary>
        /// The external line number allows 20 characters, four times the 5 of RDRECEIPTLINENO, so
        /// it cannot always be copied into the key column.
        /// </summary>
        private string _RDEXTRLINENO;
        
        /// <summary>
        /// Storer code of up to 15 characters; nothing here checks that it matches the header's
        /// RCSTORER.
        /// </summary>
        private string _RDSTORER;
        
        /// <summary>
        /// SKU of up to 50 characters, optional at the column level.
        /// </summary>
        private string _RDSKU;
        
        private string _RDSTATUS;
        
        /// <summary>
        /// Nullable, so an unset date stays null instead of becoming DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _RDDATERECEIVED;
        
        /// <summary>
        /// Expected quantity as a nullable decimal: null and 0 are different, and fractional
        /// quantities fit in the object.
        /// </summary>
        private global::System.Nullable<decimal> _RDQTYEXPECTED;
        
        /// <summary>
        /// Unit of measure code of up to 10 characters.
        /// </summary>
        private string _UOM;
        
        /// <summary>
        /// Lot attribute slots 01 to 03 are strings of up to 50 characters each.
        /// </summary>
        private string _LOTTABLE01;
        
        private string _LOTTABLE02;
        
        private string _LOTTABLE03;
        
        /// <summary>
        /// Slots 04 and 05 break the pattern: they are nullable DateTime values, not strings. Code
        /// that fills lot attributes by number must switch type for these two; for example,
        /// LOTTABLE04 takes a DateTime? while LOTTABLE03 and LOTTABLE06 take strings.
        /// </summary>
        private global::System.Nullable<System.DateTime> _LOTTABLE04;
        
        private global::System.Nullable<System.DateTime> _LOTTABLE05;
        
        /// <summary>
        /// Slots 06 to 10 return to strings of up to 50 characters.
        /// </summary>
        private string _LOTTABLE06;
        
        private string _LOTTABLE07;
        
        private string _LOTTABLE08;
        
        private string _LOTTABLE09;
        
        private string _LOTTABLE10;
        
        /// <summary>
        /// CUBE, GROSSWGT, NETWGT and UNITPRICE are all nullable decimals, so null means no value
        /// was given and is distinct from 0.
        /// </summary>
        private global::System.Nullable<decimal> _CUBE;
        
        private global::System.Nullable<decimal> _GROSSWGT;
        
        private global::System.Nullable<decimal> _NETWGT;
        
        private global::System.Nullable<decimal> _UNITPRICE;
        
        /// <summary>
        /// A required one-character code like RCFLAG; its value must be a single character, and
        /// null or a longer string will not fit.
        /// </summary>
        private string _RDFLAG;
        

        [AtributoCampo(NomeCampo="rdwhseid", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDWHSEID {
            get { return _RDWHSEID; }
            set { OnPropertyChanging("RDWHSEID", _RDWHSEID, value); _RDWHSEID = value; OnPropertyChanged("RDWHSEID"); }
        }

        /// <summary>
        /// Setters call both hooks on every assignment, even with an equal value, so copying a
        /// whole line calls them once per property.
        /// </summary>
        [AtributoCampo(NomeCampo="rdreceipt", TipoSql="varchar", TamanhoSql=10, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDRECEIPT {
            get { return _RDRECEIPT; }
            set { OnPropertyChanging("RDRECEIPT", _RDRECEIPT, value); _RDRECEIPT = value; OnPropertyChanged("RDRECEIPT"); }
        }

        [AtributoCampo(NomeCampo="rdreceiptlineno", TipoSql="varchar", TamanhoSql=5, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDRECEIPTLINENO {
            get { return _RDRECEIPTLINENO; }
            set { OnPropertyChanging("RDRECEIPTLINENO", _RDRECEIPTLINENO, value); _RDRECEIPTLINENO = value; OnPropertyChanged("RDRECEIPTLINENO"); }
        }

        [AtributoCampo(NomeCampo="rdextreceipt", TipoSql="varchar", TamanhoSql=32, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDEXTRECEIPT {
            get { return _RDEXTRECEIPT; }
            set { OnPropertyChanging("RDEXTRECEIPT", _RDEXTRECEIPT, value); _RDEXTRECEIPT = value; OnPropertyChanged("RDEXTRECEIPT"); }
        }

        [AtributoCampo(NomeCampo="rdextrlineno", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDEXTRLINENO {
            get { return _RDEXTRLINENO; }
            set { OnPropertyChanging("RDEXTRLINENO", _RDEXTRLINENO, value); _RDEXTRLINENO = value; OnPropertyChanged("RDEXTRLINENO"); }
        }

        [AtributoCampo(NomeCampo="rdstorer", TipoSql="varchar", TamanhoSql=15, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDSTORER {
            get { return _RDSTORER; }
            set { OnPropertyChanging("RDSTORER", _RDSTORER, value); _RDSTORER = value; OnPropertyChanged("RDSTORER"); }
        }

        [AtributoCampo(NomeCampo="rdsku", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDSKU {
            get { return _RDSKU; }
            set { OnPropertyChanging("RDSKU", _RDSKU, value); _RDSKU = value; OnPropertyChanged("RDSKU"); }
        }

        [AtributoCampo(NomeCampo="rdstatus", TipoSql="varchar", TamanhoSql=10, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDSTATUS {
            get { return _RDSTATUS; }
            set { OnPropertyChanging("RDSTATUS", _RDSTATUS, value); _RDSTATUS = value; OnPropertyChanged("RDSTATUS"); }
        }

        [AtributoCampo(NomeCampo="rddatereceived", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> RDDATERECEIVED {
            get { return _RDDATERECEIVED; }
            set { OnPropertyChanging("RDDATERECEIVED", _RDDATERECEIVED, value); _RDDATERECEIVED = value; OnPropertyChanged("RDDATERECEIVED"); }
        }

        [AtributoCampo(NomeCampo="rdqtyexpected", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> RDQTYEXPECTED {
            get { return _RDQTYEXPECTED; }
            set { OnPropertyChanging("RDQTYEXPECTED", _RDQTYEXPECTED, value); _RDQTYEXPECTED = value; OnPropertyChanged("RDQTYEXPECTED"); }
        }

        [AtributoCampo(NomeCampo="uom", TipoSql="varchar", TamanhoSql=10, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UOM {
            get { return _UOM; }
            set { OnPropertyChanging("UOM", _UOM, value); _UOM = value; OnPropertyChanged("UOM"); }
        }

        [AtributoCampo(NomeCampo="lottable01", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE01 {
            get { return _LOTTABLE01; }
            set { OnPropertyChanging("LOTTABLE01", _LOTTABLE01, value); _LOTTABLE01 = value; OnPropertyChanged("LOTTABLE01"); }
        }

        [AtributoCampo(NomeCampo="lottable02", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE02 {
            get { return _LOTTABLE02; }
            set { OnPropertyChanging("LOTTABLE02", _LOTTABLE02, value); _LOTTABLE02 = value; OnPropertyChanged("LOTTABLE02"); }
        }

        [AtributoCampo(NomeCampo="lottable03", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE03 {
            get { return _LOTTABLE03; }
            set { OnPropertyChanging("LOTTABLE03", _LOTTABLE03, value); _LOTTABLE03 = value; OnPropertyChanged("LOTTABLE03"); }
        }

        /// <summary>
        /// Declared as timestamp with DbType DateTime, where the neighbouring slots use varchar and
        /// String.
        /// </summary>
        [AtributoCampo(NomeCampo="lottable04", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> LOTTABLE04 {
            get { return _LOTTABLE04; }
            set { OnPropertyChanging("LOTTABLE04", _LOTTABLE04, value); _LOTTABLE04 = value; OnPropertyChanged("LOTTABLE04"); }
        }

        [AtributoCampo(NomeCampo="lottable05", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> LOTTABLE05 {
            get { return _LOTTABLE05; }
            set { OnPropertyChanging("LOTTABLE05", _LOTTABLE05, value); _LOTTABLE05 = value; OnPropertyChanged("LOTTABLE05"); }
        }

        [AtributoCampo(NomeCampo="lottable06", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE06 {
            get { return _LOTTABLE06; }
            set { OnPropertyChanging("LOTTABLE06", _LOTTABLE06, value); _LOTTABLE06 = value; OnPropertyChanged("LOTTABLE06"); }
        }

        [AtributoCampo(NomeCampo="lottable07", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE07 {
            get { return _LOTTABLE07; }
            set { OnPropertyChanging("LOTTABLE07", _LOTTABLE07, value); _LOTTABLE07 = value; OnPropertyChanged("LOTTABLE07"); }
        }

        [AtributoCampo(NomeCampo="lottable08", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE08 {
            get { return _LOTTABLE08; }
            set { OnPropertyChanging("LOTTABLE08", _LOTTABLE08, value); _LOTTABLE08 = value; OnPropertyChanged("LOTTABLE08"); }
        }

        [AtributoCampo(NomeCampo="lottable09", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE09 {
            get { return _LOTTABLE09; }
            set { OnPropertyChanging("LOTTABLE09", _LOTTABLE09, value); _LOTTABLE09 = value; OnPropertyChanged("LOTTABLE09"); }
        }

        [AtributoCampo(NomeCampo="lottable10", TipoSql="varchar", TamanhoSql=50, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LOTTABLE10 {
            get { return _LOTTABLE10; }
            set { OnPropertyChanging("LOTTABLE10", _LOTTABLE10, value); _LOTTABLE10 = value; OnPropertyChanged("LOTTABLE10"); }
        }

        [AtributoCampo(NomeCampo="cube", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> CUBE {
            get { return _CUBE; }
            set { OnPropertyChanging("CUBE", _CUBE, value); _CUBE = value; OnPropertyChanged("CUBE"); }
        }

        [AtributoCampo(NomeCampo="grosswgt", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> GROSSWGT {
            get { return _GROSSWGT; }
            set { OnPropertyChanging("GROSSWGT", _GROSSWGT, value); _GROSSWGT = value; OnPropertyChanged("GROSSWGT"); }
        }

        [AtributoCampo(NomeCampo="netwgt", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> NETWGT {
            get { return _NETWGT; }
            set { OnPropertyChanging("NETWGT", _NETWGT, value); _NETWGT = value; OnPropertyChanged("NETWGT"); }
        }

        [AtributoCampo(NomeCampo="unitprice", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public global::System.Nullable<decimal> UNITPRICE {
            get { return _UNITPRICE; }
            set { OnPropertyChanging("UNITPRICE", _UNITPRICE, value); _UNITPRICE = value; OnPropertyChanged("UNITPRICE"); }
        }

        /// <summary>
        /// Obrigatorio is true only on RDFLAG, RDRECEIPT and RDRECEIPTLINENO; every other column of
        /// the line may be null.
        /// </summary>
        [AtributoCampo(NomeCampo="rdflag", TipoSql="varchar", TamanhoSql=1, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RDFLAG {
            get { return _RDFLAG; }
            set { OnPropertyChanging("RDFLAG", _RDFLAG, value); _RDFLAG = value; OnPropertyChanged("RDFLAG"); }
        }
    }
}
