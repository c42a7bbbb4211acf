/*
 * Maps one row of the storer exchange table onto an object, in the same form as the SKU type.
 * Private fields hold the values, and attributed properties carry the column mapping and send
 * change notifications around every write. The key is the storer code together with the warehouse
 * id. Apart from the key and the flag, every column is optional text of a declared size. No check
 * of size, format or content is done here, so whatever a caller assigns is what the object holds.
 */
namespace DrateVio.Virtual.Types.InforExchange {
    using System;
    using System.Data;


    /// <summary>
    /// A storer of the WMS integration database (public.chpstorer), keyed by storer and warehouse:
    /// a stock owner or supplier as this system sends it, with what happened to it (STFLAG: 0 new, 2 changed,
    /// 3 removed).
    /// </summary>
    [global::System.Serializable()]
    public class CHPSTORER : BaseTypes {
        
        /// <summary>
        /// As in the SKU type, these fields are the serialized state, and assigning them directly
        /// bypasses the notifications.
        /// </summary>
        private string _STSTORER;
        
        private string _STWHSEID;
        
        private string _STTYPE;
        
        private string _STCOMPANY;
        
        private string _STADDRESS1;
        
        private string _STADDRESS2;
        
        private string _STADDRESS3;
        
        private string _STADDRESS4;
        
        private string _STCITY;
        
        private string _STSTATE;
        
        private string _STZIP;
        
        private string _STCOUNTRY;
        
        private string _STCONTACT1;
        
        private string _STCONTACT2;
        
        private string _STPHONE1;
        
        private string _STPHONE2;
        
        private string _STFAX1;
        
        private string _STFAX2;
        
        private string _STEMAIL1;
        
        private string _STEMAIL2;
        
        private string _STSUSR1;
        
        private string _STSUSR2;
        
        private string _STSUSR3;
        
        private string _STSUSR4;
        
        private string _STSUSR5;
        
        private string _STSUSR6;
        
        private string _STNOTES1;
        
        private string _STNOTES2;
        
        /// <summary>
        /// The flag is kept as a one-character string, like SKFLAG.
        /// </summary>
        private string _STFLAG;
        
        private string _STAG;
        

        /// <summary>
        /// First half of the key, declared with the same varchar 15 as SKSTORER. A storer code
        /// therefore fits both tables, and a longer one fits neither.
        /// </summary>
        [AtributoCampo(NomeCampo="ststorer", TipoSql="varchar", TamanhoSql=15, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSTORER {
            get { return _STSTORER; }
            // Same order as every setter here: the change is announced with the old and new
            // values, the field is written, and then the change is reported, even when the value
            // has not changed.
            set { OnPropertyChanging("STSTORER", _STSTORER, value); _STSTORER = value; OnPropertyChanged("STSTORER"); }
        }

        /// <summary>
        /// Second half of the key. One storer code set up in two warehouses is two rows; for
        /// example, storer A in warehouses W1 and W2 is two objects with equal STSTORER.
        /// </summary>
        [AtributoCampo(NomeCampo="stwhseid", TipoSql="varchar", TamanhoSql=30, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STWHSEID {
            get { return _STWHSEID; }
            set { OnPropertyChanging("STWHSEID", _STWHSEID, value); _STWHSEID = value; OnPropertyChanged("STWHSEID"); }
        }

        /// <summary>
        /// A single optional character. This type gives no list of allowed values and checks none.
        /// </summary>
        [AtributoCampo(NomeCampo="sttype", TipoSql="varchar", TamanhoSql=1, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STTYPE {
            get { return _STTYPE; }
            set { OnPropertyChanging("STTYPE", _STTYPE, value); _STTYPE = value; OnPropertyChanged("STTYPE"); }
        }

        /// <summary>
        /// Company and the four address lines share varchar 45. A longer text is not cut here; only
        /// the attribute states the limit.
        /// </summary>
        [AtributoCampo(NomeCampo="stcompany", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STCOMPANY {
            get { return _STCOMPANY; }
            set { OnPropertyChanging("STCOMPANY", _STCOMPANY, value); _STCOMPANY = value; OnPropertyChanged("STCOMPANY"); }
        }

        /// <summary>
        /// STADDRESS1 to STADDRESS4 are four alike columns, filled in order by whoever sets them.
        /// Nothing requires a later line to be empty when an earlier one is.
        /// </summary>
        [AtributoCampo(NomeCampo="staddress1", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STADDRESS1 {
            get { return _STADDRESS1; }
            set { OnPropertyChanging("STADDRESS1", _STADDRESS1, value); _STADDRESS1 = value; OnPropertyChanged("STADDRESS1"); }
        }

        [AtributoCampo(NomeCampo="staddress2", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STADDRESS2 {
            get { return _STADDRESS2; }
            set { OnPropertyChanging("STADDRESS2", _STADDRESS2, value); _STADDRESS2 = value; OnPropertyChanged("STADDRESS2"); }
        }

        [AtributoCampo(NomeCampo="staddress3", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STADDRESS3 {
            get { return _STADDRESS3; }
            set { OnPropertyChanging("STADDRESS3", _STADDRESS3, value); _STADDRESS3 = value; OnPropertyChanged("STADDRESS3"); }
        }

        [AtributoCampo(NomeCampo="staddress4", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STADDRESS4 {
            get { return _STADDRESS4; }
            set { OnPropertyChanging("STADDRESS4", _STADDRESS4, value); _STADDRESS4 = value; OnPropertyChanged("STADDRESS4"); }
        }

        [AtributoCampo(NomeCampo="stcity", TipoSql="varchar", TamanhoSql=45, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STCITY {
            get { return _STCITY; }
            set { OnPropertyChanging("STCITY", _STCITY, value); _STCITY = value; OnPropertyChanged("STCITY"); }
        }

        /// <summary>
        /// Only two characters are declared for the state, a tighter limit than any other address
        /// column.
        /// </summary>
        [AtributoCampo(NomeCampo="ststate", TipoSql="varchar", TamanhoSql=2, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSTATE {
            get { return _STSTATE; }
            set { OnPropertyChanging("STSTATE", _STSTATE, value); _STSTATE = value; OnPropertyChanged("STSTATE"); }
        }

        /// <summary>
        /// The postal code is held as text, not as a number, so leading zeros and separators
        /// survive.
        /// </summary>
        [AtributoCampo(NomeCampo="stzip", TipoSql="varchar", TamanhoSql=18, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STZIP {
            get { return _STZIP; }
            set { OnPropertyChanging("STZIP", _STZIP, value); _STZIP = value; OnPropertyChanged("STZIP"); }
        }

        /// <summary>
        /// Optional country text of up to 30 characters.
        /// </summary>
        [AtributoCampo(NomeCampo="stcountry", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STCOUNTRY {
            get { return _STCOUNTRY; }
            set { OnPropertyChanging("STCOUNTRY", _STCOUNTRY, value); _STCOUNTRY = value; OnPropertyChanged("STCOUNTRY"); }
        }

        /// <summary>
        /// STCONTACT1 and STCONTACT2 are two alike varchar 30 columns with no rule between them.
        /// </summary>
        [AtributoCampo(NomeCampo="stcontact1", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STCONTACT1 {
            get { return _STCONTACT1; }
            set { OnPropertyChanging("STCONTACT1", _STCONTACT1, value); _STCONTACT1 = value; OnPropertyChanged("STCONTACT1"); }
        }

        [AtributoCampo(NomeCampo="stcontact2", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STCONTACT2 {
            get { return _STCONTACT2; }
            set { OnPropertyChanging("STCONTACT2", _STCONTACT2, value); _STCONTACT2 = value; OnPropertyChanged("STCONTACT2"); }
        }

        /// <summary>
        /// Phones and faxes are varchar 18 strings, so any punctuation a caller includes is stored
        /// as given and counts toward the 18.
        /// </summary>
        [AtributoCampo(NomeCampo="stphone1", TipoSql="varchar", TamanhoSql=18, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STPHONE1 {
            get { return _STPHONE1; }
            set { OnPropertyChanging("STPHONE1", _STPHONE1, value); _STPHONE1 = value; OnPropertyChanged("STPHONE1"); }
        }

        [AtributoCampo(NomeCampo="stphone2", TipoSql="varchar", TamanhoSql=18, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STPHONE2 {
            get { return _STPHONE2; }
            set { OnPropertyChanging("STPHONE2", _STPHONE2, value); _STPHONE2 = value; OnPropertyChanged("STPHONE2"); }
        }

        [AtributoCampo(NomeCampo="stfax1", TipoSql="varchar", TamanhoSql=18, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STFAX1 {
            get { return _STFAX1; }
            set { OnPropertyChanging("STFAX1", _STFAX1, value); _STFAX1 = value; OnPropertyChanged("STFAX1"); }
        }

        [AtributoCampo(NomeCampo="stfax2", TipoSql="varchar", TamanhoSql=18, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STFAX2 {
            get { return _STFAX2; }
            set { OnPropertyChanging("STFAX2", _STFAX2, value); _STFAX2 = value; OnPropertyChanged("STFAX2"); }
        }

        /// <summary>
        /// Both e-mail columns allow 60 characters. No format check is made on them.
        /// </summary>
        [AtributoCampo(NomeCampo="stemail1", TipoSql="varchar", TamanhoSql=60, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STEMAIL1 {
            get { return _STEMAIL1; }
            set { OnPropertyChanging("STEMAIL1", _STEMAIL1, value); _STEMAIL1 = value; OnPropertyChanged("STEMAIL1"); }
        }

        [AtributoCampo(NomeCampo="stemail2", TipoSql="varchar", TamanhoSql=60, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STEMAIL2 {
            get { return _STEMAIL2; }
            set { OnPropertyChanging("STEMAIL2", _STEMAIL2, value); _STEMAIL2 = value; OnPropertyChanged("STEMAIL2"); }
        }

        /// <summary>
        /// STSUSR1 to STSUSR6 are six alike varchar 30 columns, four fewer than the SKU type
        /// carries.
        /// </summary>
        [AtributoCampo(NomeCampo="stsusr1", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR1 {
            get { return _STSUSR1; }
            set { OnPropertyChanging("STSUSR1", _STSUSR1, value); _STSUSR1 = value; OnPropertyChanged("STSUSR1"); }
        }

        [AtributoCampo(NomeCampo="stsusr2", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR2 {
            get { return _STSUSR2; }
            set { OnPropertyChanging("STSUSR2", _STSUSR2, value); _STSUSR2 = value; OnPropertyChanged("STSUSR2"); }
        }

        [AtributoCampo(NomeCampo="stsusr3", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR3 {
            get { return _STSUSR3; }
            set { OnPropertyChanging("STSUSR3", _STSUSR3, value); _STSUSR3 = value; OnPropertyChanged("STSUSR3"); }
        }

        [AtributoCampo(NomeCampo="stsusr4", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR4 {
            get { return _STSUSR4; }
            set { OnPropertyChanging("STSUSR4", _STSUSR4, value); _STSUSR4 = value; OnPropertyChanged("STSUSR4"); }
        }

        [AtributoCampo(NomeCampo="stsusr5", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR5 {
            get { return _STSUSR5; }
            set { OnPropertyChanging("STSUSR5", _STSUSR5, value); _STSUSR5 = value; OnPropertyChanged("STSUSR5"); }
        }

        [AtributoCampo(NomeCampo="stsusr6", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STSUSR6 {
            get { return _STSUSR6; }
            set { OnPropertyChanging("STSUSR6", _STSUSR6, value); _STSUSR6 = value; OnPropertyChanged("STSUSR6"); }
        }

        /// <summary>
        /// Notes columns declare size 0 here too, matching the SKU type's notes.
        /// </summary>
        [AtributoCampo(NomeCampo="stnotes1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STNOTES1 {
            get { return _STNOTES1; }
            set { OnPropertyChanging("STNOTES1", _STNOTES1, value); _STNOTES1 = value; OnPropertyChanged("STNOTES1"); }
        }

        [AtributoCampo(NomeCampo="stnotes2", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STNOTES2 {
            get { return _STNOTES2; }
            set { OnPropertyChanging("STNOTES2", _STNOTES2, value); _STNOTES2 = value; OnPropertyChanged("STNOTES2"); }
        }

        /// <summary>
        /// Required by the attribute, but the string property still accepts null.
        /// </summary>
        [AtributoCampo(NomeCampo="stflag", TipoSql="varchar", TamanhoSql=1, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STFLAG {
            get { return _STFLAG; }
            set { OnPropertyChanging("STFLAG", _STFLAG, value); _STFLAG = value; OnPropertyChanged("STFLAG"); }
        }

        /// <summary>
        /// STAG follows the flag in the mapping and is optional varchar 30. Nothing in this type
        /// links its value to STFLAG.
        /// </summary>
        [AtributoCampo(NomeCampo="stag", TipoSql="varchar", TamanhoSql=30, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string STAG {
            get { return _STAG; }
            set { OnPropertyChanging("STAG", _STAG, value); _STAG = value; OnPropertyChanged("STAG"); }
        }
    }
}
