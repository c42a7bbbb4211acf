/*
 * Holds one row of the device table as a plain object: each property reads and writes a private
 * field and carries an AtributoCampo attribute that gives its column name, SQL type, size, key
 * flag and required flag. Every setter calls OnPropertyChanging with the property name, the old
 * value and the new value before it stores the value. It then calls OnPropertyChanged with the
 * name. Both methods come from BaseTypes. The class does no checks of its own, so any value, null
 * included for strings, is stored as given. Because the class is [Serializable], its private
 * fields are what gets serialized, so renaming one changes the serialized form.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Mobile device registered by the Avamobile app (public.avamobile_dispositivo), keyed by id.
    /// The table has no sequence: id comes from the column default on insert.
    /// </summary>
    [global::System.Serializable()]
    public class Avamobile_dispositivo : BaseTypes {
        
        /// <summary>
        /// Plain int, so an object that was never loaded or assigned holds 0 here.
        /// </summary>
        private int _id;
        
        private int _CodigoUsuario;
        
        private string _ContaEmail;
        
        private string _ContatoTelefone;
        
        private System.DateTime _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtUltimoLogin;
        
        private string _idfIReBase;
        
        private string _Marca;
        
        private string _Modelo;
        
        private string _NumeroSerial;
        
        private string _Versaoapp;
        
        private string _Versaoso;
        
        private string _Versaows;
        

        /// <summary>
        /// The only PrimaryKey=true column of this type, so a row is identified by this single int.
        /// </summary>
        [AtributoCampo(NomeCampo="id", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int id {
            get { return _id; }
            // OnPropertyChanging runs before the assignment so that it still receives the old _id
            // as its second argument. If the assignment came first, both the old and new arguments
            // would be the new value.
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        /// <summary>
        /// The attribute says Obrigatorio=false, but the property is a non-nullable int, so a
        /// missing user reads as 0 rather than null.
        /// </summary>
        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        [AtributoCampo(NomeCampo="contaemail", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ContaEmail {
            get { return _ContaEmail; }
            // No check on the value: null or an empty string is stored and passed to both hooks
            // unchanged.
            set { OnPropertyChanging("ContaEmail", _ContaEmail, value); _ContaEmail = value; OnPropertyChanged("ContaEmail"); }
        }

        [AtributoCampo(NomeCampo="contatotelefone", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ContatoTelefone {
            get { return _ContatoTelefone; }
            set { OnPropertyChanging("ContatoTelefone", _ContatoTelefone, value); _ContatoTelefone = value; OnPropertyChanged("ContatoTelefone"); }
        }

        /// <summary>
        /// Required and non-nullable, so an object whose DtInc was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        /// <summary>
        /// Nullable, unlike DtInc, so a device with no recorded login can hold null here.
        /// </summary>
        [AtributoCampo(NomeCampo="dtultimologin", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtUltimoLogin {
            get { return _DtUltimoLogin; }
            set { OnPropertyChanging("DtUltimoLogin", _DtUltimoLogin, value); _DtUltimoLogin = value; OnPropertyChanged("DtUltimoLogin"); }
        }

        /// <summary>
        /// Firebase token of the device. The property keeps the spelling the callers use; the column is idfirebase.
        /// </summary>
        [AtributoCampo(NomeCampo="idfirebase", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string idfIReBase {
            get { return _idfIReBase; }
            // The hooks receive "idfIReBase", the property's own spelling, not the column name
            // idfirebase.
            set { OnPropertyChanging("idfIReBase", _idfIReBase, value); _idfIReBase = value; OnPropertyChanged("idfIReBase"); }
        }

        [AtributoCampo(NomeCampo="marca", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Marca {
            get { return _Marca; }
            set { OnPropertyChanging("Marca", _Marca, value); _Marca = value; OnPropertyChanged("Marca"); }
        }

        [AtributoCampo(NomeCampo="modelo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Modelo {
            get { return _Modelo; }
            set { OnPropertyChanging("Modelo", _Modelo, value); _Modelo = value; OnPropertyChanged("Modelo"); }
        }

        /// <summary>
        /// The device serial number, which PelvivioMobile.informacaoDispositivo uses to find an existing row.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroserial", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroSerial {
            get { return _NumeroSerial; }
            set { OnPropertyChanging("NumeroSerial", _NumeroSerial, value); _NumeroSerial = value; OnPropertyChanged("NumeroSerial"); }
        }

        /// <summary>
        /// The three version fields (Versaoapp, Versaoso, Versaows) are free varchar strings with
        /// no size given, so a value such as "2.10" is kept exactly as text.
        /// </summary>
        [AtributoCampo(NomeCampo="versaoapp", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Versaoapp {
            get { return _Versaoapp; }
            set { OnPropertyChanging("Versaoapp", _Versaoapp, value); _Versaoapp = value; OnPropertyChanged("Versaoapp"); }
        }

        [AtributoCampo(NomeCampo="versaoso", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Versaoso {
            get { return _Versaoso; }
            set { OnPropertyChanging("Versaoso", _Versaoso, value); _Versaoso = value; OnPropertyChanged("Versaoso"); }
        }

        [AtributoCampo(NomeCampo="versaows", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Versaows {
            get { return _Versaows; }
            set { OnPropertyChanging("Versaows", _Versaows, value); _Versaows = value; OnPropertyChanged("Versaows"); }
        }
    }
}
