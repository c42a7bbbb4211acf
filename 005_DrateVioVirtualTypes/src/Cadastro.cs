/*
 * Holds one row of the cadastro table as a property bag for a person or company. The string Codigo
 * is the row's only key. Phone, mobile and fax numbers each come as an area code (DDD) and a
 * number without it, and there is also a separate full Fone field. The class keeps these fields
 * independent, so setting one never changes another. Every property maps to a column through
 * AtributoCampo and notifies BaseTypes through OnPropertyChanging (with the old and new values)
 * and then OnPropertyChanged. Optional numbers and dates are nullable, so null rather than 0 marks
 * a missing value.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Row of the cadastro table (people and companies), keyed by codigo (CNPJ, CPF or code).
    /// </summary>
    [global::System.Serializable()]
    public class Cadastro : BaseTypes {
        
        /// <summary>
        /// A string rather than a number, so CPF or CNPJ digits keep their leading zeros.
        /// </summary>
        private string _Codigo;
        
        private int _Tipo;
        
        private string _Fone;
        
        private string _RazaoSocial;
        
        private string _NomeFantasia;
        
        private string _Pais;
        
        private string _Uf;
        
        private string _Cidade;
        
        private string _FoneSemDdd;
        
        private string _DddFone;
        
        private string _CelularSemDdd;
        
        private string _Endereco;
        
        private global::System.Nullable<int> _Numero;
        
        private string _Complemento;
        
        private string _Bairro;
        
        private global::System.Nullable<int> _Cep;
        
        private string _DddFax;
        
        private string _FaxSemDdd;
        
        private string _Email;
        
        private global::System.Nullable<System.DateTime> _DtNascimento;
        
        private string _NumeroRntrc;
        
        private string _DddCelular;

        /// <summary>
        /// The code is the key, is required and is declared as varchar with TamanhoSql=20.
        /// </summary>
        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=20, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            // The hooks see the old _Codigo before the assignment and the new one after it.
            // Because Codigo is the key, a change passes through these same two calls like any
            // other field.
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        /// <summary>Kind of document of the code (CNPJ, CPF, ...), as stored.</summary>
        [AtributoCampo(NomeCampo="tipo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Tipo {
            // Required non-nullable int: an unset Tipo reads as 0.
            get { return _Tipo; }
            set { OnPropertyChanging("Tipo", _Tipo, value); _Tipo = value; OnPropertyChanged("Tipo"); }
        }

        /// <summary>
        /// Fone is separate from the DddFone and FoneSemDdd pair. Setting one does not fill or
        /// clear the others.
        /// </summary>
        [AtributoCampo(NomeCampo="fone", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Fone {
            get { return _Fone; }
            set { OnPropertyChanging("Fone", _Fone, value); _Fone = value; OnPropertyChanged("Fone"); }
        }

        [AtributoCampo(NomeCampo="razaosocial", TipoSql="varchar", TamanhoSql=100, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string RazaoSocial {
            get { return _RazaoSocial; }
            set { OnPropertyChanging("RazaoSocial", _RazaoSocial, value); _RazaoSocial = value; OnPropertyChanged("RazaoSocial"); }
        }

        [AtributoCampo(NomeCampo="nomefantasia", TipoSql="varchar", TamanhoSql=100, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFantasia {
            get { return _NomeFantasia; }
            set { OnPropertyChanging("NomeFantasia", _NomeFantasia, value); _NomeFantasia = value; OnPropertyChanged("NomeFantasia"); }
        }

        /// <summary>
        /// Declared sizes are tight: Pais is varchar with TamanhoSql=3 and Uf is varchar with
        /// TamanhoSql=2. A two-letter state code such as "SP" fits exactly in Uf.
        /// </summary>
        [AtributoCampo(NomeCampo="pais", TipoSql="varchar", TamanhoSql=3, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Pais {
            get { return _Pais; }
            set { OnPropertyChanging("Pais", _Pais, value); _Pais = value; OnPropertyChanged("Pais"); }
        }

        [AtributoCampo(NomeCampo="uf", TipoSql="varchar", TamanhoSql=2, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Uf {
            get { return _Uf; }
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }

        /// <summary>City name, as cidade_parametro.nome (the IBGE code lookup matches on it).</summary>
        [AtributoCampo(NomeCampo="cidade", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Cidade {
            get { return _Cidade; }
            set { OnPropertyChanging("Cidade", _Cidade, value); _Cidade = value; OnPropertyChanged("Cidade"); }
        }

        [AtributoCampo(NomeCampo="fonesemddd", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string FoneSemDdd {
            get { return _FoneSemDdd; }
            set { OnPropertyChanging("FoneSemDdd", _FoneSemDdd, value); _FoneSemDdd = value; OnPropertyChanged("FoneSemDdd"); }
        }

        [AtributoCampo(NomeCampo="dddfone", TipoSql="varchar", TamanhoSql=5, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DddFone {
            get { return _DddFone; }
            set { OnPropertyChanging("DddFone", _DddFone, value); _DddFone = value; OnPropertyChanged("DddFone"); }
        }

        [AtributoCampo(NomeCampo="celularsemddd", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CelularSemDdd {
            // The mobile number is held only as its two parts: CelularSemDdd here and the
            // DddCelular area code below.
            get { return _CelularSemDdd; }
            set { OnPropertyChanging("CelularSemDdd", _CelularSemDdd, value); _CelularSemDdd = value; OnPropertyChanged("CelularSemDdd"); }
        }

        [AtributoCampo(NomeCampo="dddcelular", TipoSql="varchar", TamanhoSql=5, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DddCelular {
            get { return _DddCelular; }
            // DddCelular has the same declared size (5) as DddFone.
            set { OnPropertyChanging("DddCelular", _DddCelular, value); _DddCelular = value; OnPropertyChanged("DddCelular"); }
        }

        [AtributoCampo(NomeCampo="endereco", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Endereco {
            get { return _Endereco; }
            set { OnPropertyChanging("Endereco", _Endereco, value); _Endereco = value; OnPropertyChanged("Endereco"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Numero {
            // Nullable int, so null means no street number. Only a value that parses as an int can
            // be held.
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="complemento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Complemento {
            get { return _Complemento; }
            set { OnPropertyChanging("Complemento", _Complemento, value); _Complemento = value; OnPropertyChanged("Complemento"); }
        }

        [AtributoCampo(NomeCampo="bairro", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Bairro {
            get { return _Bairro; }
            set { OnPropertyChanging("Bairro", _Bairro, value); _Bairro = value; OnPropertyChanged("Bairro"); }
        }

        [AtributoCampo(NomeCampo="cep", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Cep {
            get { return _Cep; }
            // Cep is a nullable int, so leading zeros are not kept. For example, the postcode
            // 01310100 is stored as 1310100.
            set { OnPropertyChanging("Cep", _Cep, value); _Cep = value; OnPropertyChanged("Cep"); }
        }

        [AtributoCampo(NomeCampo="dddfax", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DddFax {
            get { return _DddFax; }
            // The fax number is split like the phone into DddFax and FaxSemDdd, but neither field
            // has a declared size.
            set { OnPropertyChanging("DddFax", _DddFax, value); _DddFax = value; OnPropertyChanged("DddFax"); }
        }

        [AtributoCampo(NomeCampo="faxsemddd", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string FaxSemDdd {
            get { return _FaxSemDdd; }
            set { OnPropertyChanging("FaxSemDdd", _FaxSemDdd, value); _FaxSemDdd = value; OnPropertyChanged("FaxSemDdd"); }
        }

        [AtributoCampo(NomeCampo="email", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Email {
            get { return _Email; }
            set { OnPropertyChanging("Email", _Email, value); _Email = value; OnPropertyChanged("Email"); }
        }

        [AtributoCampo(NomeCampo="dtnascimento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtNascimento {
            get { return _DtNascimento; }
            // Nullable, so a record with no birth date, such as a company, holds null.
            set { OnPropertyChanging("DtNascimento", _DtNascimento, value); _DtNascimento = value; OnPropertyChanged("DtNascimento"); }
        }

        [AtributoCampo(NomeCampo="numerorntrc", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroRntrc {
            get { return _NumeroRntrc; }
            // Kept as a string with no declared size, so the number is stored exactly as entered.
            set { OnPropertyChanging("NumeroRntrc", _NumeroRntrc, value); _NumeroRntrc = value; OnPropertyChanged("NumeroRntrc"); }
        }
    }
}
