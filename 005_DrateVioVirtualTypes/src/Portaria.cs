/*
 * Holds one Portaria record as a serializable set of typed properties. Each property is backed by
 * a private field and tagged with an AtributoCampo that declares its NomeCampo, SQL type, size,
 * key flag, required flag, default and DbType. Every setter takes the same path: it calls the
 * inherited OnPropertyChanging with the property name, the old field value and the new value,
 * stores the value, then calls OnPropertyChanged with the name. Six integer properties carry
 * PrimaryKey = true. The constructor writes straight to the fields to give every property with a
 * non-null ValorPadrao that same value, and it raises neither notification while doing so.
 */
using System;
using Util;
using Util.Virtual.DataType;
using DrateVio.Virtual.OpenAccess;
using Util.BusinessLogic;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Classe de Portaria
    /// </summary>
    [Serializable]
    public class Portaria : BaseTypes
    {
        #region Constructor

        /// <summary>
        /// Seeds the sixteen fields whose AtributoCampo has a non-null ValorPadrao with exactly
        /// that value, so a new object already matches the declared defaults. The six key fields,
        /// all strings, all dates and the other nullable ints keep their CLR defaults: 0 for int,
        /// null otherwise. Fields are written directly rather than through the properties, so
        /// construction triggers no OnPropertyChanging or OnPropertyChanged call.
        /// </summary>
        public Portaria()
        {
            // tipoOperacao, condicaoCarga and situacaoCarregamento are int? with ValorPadrao 1.
            // Setting them here means a new object reads 1 rather than null until a caller changes
            // them.
            this.tipoOperacao = 1;
            this.condicaoCarga = 1;
            this.situacaoCarregamento = 1;
            // One decimal local feeds the four decimal? fields. Assigning the int literal 0
            // converts it to decimal zero, and decimal is a value type, so each field gets its own
            // copy and a later change to one field never affects another.
            decimal q;
            q = 0;
            // QuantidadeNotas and PesoChegada start at 0 rather than null, matching their
            // ValorPadrao = 0. A caller testing HasValue on a new object therefore gets true.
            this.quantidadeNotas = q;
            q = 0;
            this.pesoChegada = q;
            // posicaoCarregamento is a plain int, so without this line it would hold 0. Setting 1
            // keeps it equal to its ValorPadrao.
            this.posicaoCarregamento = 1;
            // viagemConcluida, contratacaoVeiculoAguardaDtChegada, movimentarContainer,
            // enlonamento and crossdocking all start at 2, their ValorPadrao. In this constructor
            // the int fields are seeded only with 1 or 2.
            this.viagemConcluida = 2;
            q = 0;
            // capacidadeM3 and capacidadeCarga follow the same pattern as the two decimals above:
            // decimal zero, matching ValorPadrao = 0, instead of null.
            this.capacidadeM3 = q;
            q = 0;
            this.capacidadeCarga = q;
            // This int is stored apart from DtChegada and DtPrevisaoChegada, and nothing in this
            // class links the value to either date.
            this.contratacaoVeiculoAguardaDtChegada = 2;
            this.tipoInclusao = 1;
            // tipo, tipoInclusao and tipoMovimentacao are non-nullable ints with Obrigatorio =
            // true. Without these assignments they would hold 0 instead of their ValorPadrao of 1.
            this.tipo = 1;
            this.tipoMovimentacao = 1;
            this.movimentarContainer = 2;
            this.enlonamento = 2;
            this.crossdocking = 2;
        }

        #endregion Constructor


        /// <summary>
        /// This is the first of six PrimaryKey properties: Grupo, Empresa, Filial, Unidade,
        /// DiferenciadorNumero and Numero. The constructor sets none of them, so all six read 0
        /// until a caller assigns them.
        /// </summary>
        private int grupo;
        /// <summary>
        /// Throughout this class, NomeCampo is the property name in lower case, and DbType follows
        /// the CLR type: Int32 for int and int?, String, DateTime or Decimal. Keep both in step
        /// when adding or renaming a property.
        /// </summary>
        [AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int Grupo
        {
            get { return this.grupo; }
            set
            {
                // The old value is read from the field before the assignment that follows. Moving
                // this call after the assignment would pass the new value twice. The name is a
                // string literal, so renaming the property means changing the literal by hand in
                // both calls.
                OnPropertyChanging("Grupo", this.grupo, value);
                this.grupo = value;
                // This call comes after the field holds the new value, so a handler that reads
                // Grupo sees the update. No equality check comes before these calls, so assigning
                // the same value again still raises both.
                OnPropertyChanged("Grupo");
            }
        }

        /// <summary>
        /// This is the second key part. It is a non-nullable int with Obrigatorio = true, so it can
        /// never be null, and it holds 0 until the setter runs.
        /// </summary>
        private int empresa;
        [AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int Empresa
        {
            get { return this.empresa; }
            set
            {
                OnPropertyChanging("Empresa", this.empresa, value);
                this.empresa = value;
                OnPropertyChanged("Empresa");
            }
        }
        
        /// <summary>
        /// This is the third key part. Its setter uses the same changing, store, changed order as
        /// every other property, so each key change reaches both hooks with its old and new values.
        /// </summary>
        private int filial;
        [AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int Filial
        {
            get { return this.filial; }
            set
            {
                OnPropertyChanging("Filial", this.filial, value);
                this.filial = value;
                OnPropertyChanged("Filial");
            }
        }
        
        /// <summary>
        /// This is the fourth key part. Nothing here checks its range, so zero or negative values
        /// are stored as given.
        /// </summary>
        private int unidade;
        [AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int Unidade
        {
            get { return this.unidade; }
            set
            {
                OnPropertyChanging("Unidade", this.unidade, value);
                this.unidade = value;
                OnPropertyChanged("Unidade");
            }
        }
        
        /// <summary>
        /// This is the fifth key part, declared under NomeCampo diferenciadornumero. Like Numero,
        /// it is a plain int with no generation logic in this class, so any numbering must come
        /// from the caller.
        /// </summary>
        private int diferenciadorNumero;
        [AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int DiferenciadorNumero
        {
            get { return this.diferenciadorNumero; }
            set
            {
                OnPropertyChanging("DiferenciadorNumero", this.diferenciadorNumero, value);
                this.diferenciadorNumero = value;
                OnPropertyChanged("DiferenciadorNumero");
            }
        }

        /// <summary>
        /// This is the last key part. Two objects that differ only here carry distinct key tuples,
        /// for example (1,1,1,1,1,10) and (1,1,1,1,1,11).
        /// </summary>
        private int numero;
        [AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int Numero
        {
            get { return this.numero; }
            set
            {
                OnPropertyChanging("Numero", this.numero, value);
                this.numero = value;
                OnPropertyChanged("Numero");
            }
        }
        
        /// <summary>
        /// DtInc and DtAlt are nullable timestamps that no code in this class fills. They stay null
        /// until assigned, and the setter does not stamp the current time.
        /// </summary>
        private DateTime? dtInc;
        [AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtInc
        {
            get { return this.dtInc; }
            set
            {
                OnPropertyChanging("DtInc", this.dtInc, value);
                this.dtInc = value;
                OnPropertyChanged("DtInc");
            }
        }
        
        /// <summary>
        /// Setting DtAlt does not touch DtInc or any other field, because each setter writes only
        /// its own field.
        /// </summary>
        private DateTime? dtAlt;
        [AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtAlt
        {
            get { return this.dtAlt; }
            set
            {
                OnPropertyChanging("DtAlt", this.dtAlt, value);
                this.dtAlt = value;
                OnPropertyChanged("DtAlt");
            }
        }
        
        /// <summary>
        /// This is an int? with ValorPadrao 1, seeded to 1 by the constructor. Because the type is
        /// nullable, a caller may still set null, and the setter stores and reports it like any
        /// other value.
        /// </summary>
        private int? tipoOperacao;
        [AtributoCampo(NomeCampo = "tipooperacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int? TipoOperacao
        {
            get { return this.tipoOperacao; }
            set
            {
                OnPropertyChanging("TipoOperacao", this.tipoOperacao, value);
                this.tipoOperacao = value;
                OnPropertyChanged("TipoOperacao");
            }
        }
        
        /// <summary>
        /// Veiculo, Carreta1, Carreta2 and Carreta3 all declare varchar with TamanhoSql 11. The
        /// setter does not trim the value or check its length.
        /// </summary>
        private string veiculo;
        [AtributoCampo(NomeCampo = "veiculo", TipoSql = "varchar", TamanhoSql = 11, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Veiculo
        {
            get { return this.veiculo; }
            set
            {
                OnPropertyChanging("Veiculo", this.veiculo, value);
                this.veiculo = value;
                OnPropertyChanged("Veiculo");
            }
        }
        
        /// <summary>
        /// TipoVeiculo, AtividadeVeiculo, TipoCargaVeiculo, CaracteristicaVeiculo and
        /// CarroceriaVeiculo all declare varchar with TamanhoSql 9. The setter still accepts longer
        /// strings unchanged.
        /// </summary>
        private string tipoVeiculo;
        [AtributoCampo(NomeCampo = "tipoveiculo", TipoSql = "varchar", TamanhoSql = 9, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string TipoVeiculo
        {
            get { return this.tipoVeiculo; }
            set
            {
                OnPropertyChanging("TipoVeiculo", this.tipoVeiculo, value);
                this.tipoVeiculo = value;
                OnPropertyChanged("TipoVeiculo");
            }
        }
        
        /// <summary>
        /// At 64, this declares the largest TamanhoSql among the strings. Motorista is a separate
        /// property with size 24, and neither setter copies into the other.
        /// </summary>
        private string nomeMotorista;
        [AtributoCampo(NomeCampo = "nomemotorista", TipoSql = "varchar", TamanhoSql = 64, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string NomeMotorista
        {
            get { return this.nomeMotorista; }
            set
            {
                OnPropertyChanging("NomeMotorista", this.nomeMotorista, value);
                this.nomeMotorista = value;
                OnPropertyChanged("NomeMotorista");
            }
        }
        
        /// <summary>
        /// This has size 24, like CnpjCpfCodigoTransportadora, Motorista, PessoaIdentidade and
        /// PessoaNumeroCracha. No format check happens here, so punctuation and any other
        /// characters are stored as given.
        /// </summary>
        private string cnpjCpfCodigo;
        [AtributoCampo(NomeCampo = "cnpjcpfcodigo", TipoSql = "varchar", TamanhoSql = 24, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string CnpjCpfCodigo
        {
            get { return this.cnpjCpfCodigo; }
            set
            {
                OnPropertyChanging("CnpjCpfCodigo", this.cnpjCpfCodigo, value);
                this.cnpjCpfCodigo = value;
                OnPropertyChanged("CnpjCpfCodigo");
            }
        }
        
        /// <summary>
        /// This is a nullable int with no ValorPadrao, so it starts null. The setter accepts any
        /// int or null without a lookup.
        /// </summary>
        private int? vinculo;
        [AtributoCampo(NomeCampo = "vinculo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? Vinculo
        {
            get { return this.vinculo; }
            set
            {
                OnPropertyChanging("Vinculo", this.vinculo, value);
                this.vinculo = value;
                OnPropertyChanged("Vinculo");
            }
        }
        
        /// <summary>
        /// The constructor seeds it to 1 to match ValorPadrao. Obrigatorio is false, consistent
        /// with the int? type, so null stays a legal state after construction.
        /// </summary>
        private int? condicaoCarga;
        [AtributoCampo(NomeCampo = "condicaocarga", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int? CondicaoCarga
        {
            get { return this.condicaoCarga; }
            set
            {
                OnPropertyChanging("CondicaoCarga", this.condicaoCarga, value);
                this.condicaoCarga = value;
                OnPropertyChanged("CondicaoCarga");
            }
        }
        
        /// <summary>
        /// This is separate from PosicaoCarregamento. This one is an int? with Obrigatorio false,
        /// while PosicaoCarregamento is a plain int with Obrigatorio true, although both start at
        /// 1.
        /// </summary>
        private int? situacaoCarregamento;
        [AtributoCampo(NomeCampo = "situacaocarregamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int? SituacaoCarregamento
        {
            get { return this.situacaoCarregamento; }
            set
            {
                OnPropertyChanging("SituacaoCarregamento", this.situacaoCarregamento, value);
                this.situacaoCarregamento = value;
                OnPropertyChanged("SituacaoCarregamento");
            }
        }
        
        /// <summary>
        /// This has no default and is not part of the key, so changing it leaves the six key values
        /// untouched.
        /// </summary>
        private int? numeroManifesto;
        [AtributoCampo(NomeCampo = "numeromanifesto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? NumeroManifesto
        {
            get { return this.numeroManifesto; }
            set
            {
                OnPropertyChanging("NumeroManifesto", this.numeroManifesto, value);
                this.numeroManifesto = value;
                OnPropertyChanged("NumeroManifesto");
            }
        }
        
        /// <summary>
        /// This is a decimal? declared as numeric with TamanhoSql 3 and Decimais 0, while the other
        /// counts here, such as QuantidadeConhecimentos and QuantidadeOperador, are int4. Code
        /// reading it must handle decimal?, not int.
        /// </summary>
        private decimal? quantidadeNotas;
        [AtributoCampo(NomeCampo = "quantidadenotas", TipoSql = "numeric", TamanhoSql = 3, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = 0, DbType = System.Data.DbType.Decimal)]
        public decimal? QuantidadeNotas
        {
            get { return this.quantidadeNotas; }
            set
            {
                OnPropertyChanging("QuantidadeNotas", this.quantidadeNotas, value);
                this.quantidadeNotas = value;
                OnPropertyChanged("QuantidadeNotas");
            }
        }
        
        /// <summary>
        /// This declares numeric with TamanhoSql 11 and Decimais 3, the same pair as
        /// CapacidadeCarga. The constructor sets 0, so a new object reports zero instead of null.
        /// </summary>
        private decimal? pesoChegada;
        [AtributoCampo(NomeCampo = "pesochegada", TipoSql = "numeric", TamanhoSql = 11, PrimaryKey = false, Decimais = 3, Obrigatorio = false, ValorPadrao = 0, DbType = System.Data.DbType.Decimal)]
        public decimal? PesoChegada
        {
            get { return this.pesoChegada; }
            set
            {
                OnPropertyChanging("PesoChegada", this.pesoChegada, value);
                this.pesoChegada = value;
                OnPropertyChanged("PesoChegada");
            }
        }
        
        /// <summary>
        /// At 6, this is the smallest positive string size declared in the class; Doca follows at
        /// 7.
        /// </summary>
        private string deposito;
        [AtributoCampo(NomeCampo = "deposito", TipoSql = "varchar", TamanhoSql = 6, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Deposito
        {
            get { return this.deposito; }
            set
            {
                OnPropertyChanging("Deposito", this.deposito, value);
                this.deposito = value;
                OnPropertyChanged("Deposito");
            }
        }
        
        /// <summary>
        /// This is stored as free text. DtChegadaDoca and DtSaidaDoca are separate fields and are
        /// not updated when Doca changes.
        /// </summary>
        private string doca;
        [AtributoCampo(NomeCampo = "doca", TipoSql = "varchar", TamanhoSql = 7, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Doca
        {
            get { return this.doca; }
            set
            {
                OnPropertyChanging("Doca", this.doca, value);
                this.doca = value;
                OnPropertyChanged("Doca");
            }
        }
        
        /// <summary>
        /// This is independent of DtPrevisaoChegada and DtChegadaDoca. Setting one date never fills
        /// another, since each setter writes only its own field.
        /// </summary>
        private DateTime? dtChegada;
        [AtributoCampo(NomeCampo = "dtchegada", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtChegada
        {
            get { return this.dtChegada; }
            set
            {
                OnPropertyChanging("DtChegada", this.dtChegada, value);
                this.dtChegada = value;
                OnPropertyChanged("DtChegada");
            }
        }
        
        /// <summary>
        /// This is nullable with no default, and the class keeps no ordering between it and
        /// DtChegada or DtSaida.
        /// </summary>
        private DateTime? dtAutorizacao;
        [AtributoCampo(NomeCampo = "dtautorizacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtAutorizacao
        {
            get { return this.dtAutorizacao; }
            set
            {
                OnPropertyChanging("DtAutorizacao", this.dtAutorizacao, value);
                this.dtAutorizacao = value;
                OnPropertyChanged("DtAutorizacao");
            }
        }
        
        /// <summary>
        /// This pairs by name with DtFimOperacao, but the class keeps no order between them. Each
        /// setter stores its value as given, including an end earlier than the start.
        /// </summary>
        private DateTime? dtInicioOperacao;
        [AtributoCampo(NomeCampo = "dtiniciooperacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtInicioOperacao
        {
            get { return this.dtInicioOperacao; }
            set
            {
                OnPropertyChanging("DtInicioOperacao", this.dtInicioOperacao, value);
                this.dtInicioOperacao = value;
                OnPropertyChanged("DtInicioOperacao");
            }
        }
        
        /// <summary>
        /// This stays null until set. A null here alongside a non-null DtInicioOperacao is an
        /// allowed state for this object.
        /// </summary>
        private DateTime? dtFimOperacao;
        [AtributoCampo(NomeCampo = "dtfimoperacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtFimOperacao
        {
            get { return this.dtFimOperacao; }
            set
            {
                OnPropertyChanging("DtFimOperacao", this.dtFimOperacao, value);
                this.dtFimOperacao = value;
                OnPropertyChanged("DtFimOperacao");
            }
        }
        
        /// <summary>
        /// This is nullable and has no default. MarcadorSaida is a separate int? and is not derived
        /// from this date.
        /// </summary>
        private DateTime? dtSaida;
        [AtributoCampo(NomeCampo = "dtsaida", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtSaida
        {
            get { return this.dtSaida; }
            set
            {
                OnPropertyChanging("DtSaida", this.dtSaida, value);
                this.dtSaida = value;
                OnPropertyChanged("DtSaida");
            }
        }
        
        /// <summary>
        /// This is an int? with no default. UsuarioMark is a distinct int? field, and setting one
        /// leaves the other as it was.
        /// </summary>
        private int? usuario;
        [AtributoCampo(NomeCampo = "usuario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? Usuario
        {
            get { return this.usuario; }
            set
            {
                OnPropertyChanging("Usuario", this.usuario, value);
                this.usuario = value;
                OnPropertyChanged("Usuario");
            }
        }
        
        /// <summary>
        /// This declares varchar with TamanhoSql 0, the same as PessoaNome, PessoaFoneContato,
        /// PessoaEmpresa and PessoaFalarCom. Every other string property here declares a positive
        /// size.
        /// </summary>
        private string observacoes;
        [AtributoCampo(NomeCampo = "observacoes", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Observacoes
        {
            get { return this.observacoes; }
            set
            {
                OnPropertyChanging("Observacoes", this.observacoes, value);
                this.observacoes = value;
                OnPropertyChanged("Observacoes");
            }
        }
        
        /// <summary>
        /// This is a nullable int with no default, so a new object reports null here until it is
        /// assigned.
        /// </summary>
        private int? turno;
        [AtributoCampo(NomeCampo = "turno", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? Turno
        {
            get { return this.turno; }
            set
            {
                OnPropertyChanging("Turno", this.turno, value);
                this.turno = value;
                OnPropertyChanged("Turno");
            }
        }
        
        /// <summary>
        /// QuantidadeOperador, QuantidadeAuxiliar and QuantidadeConferente are three independent
        /// int? values. None is derived from another or summed here, and negative values are stored
        /// as given.
        /// </summary>
        private int? quantidadeOperador;
        [AtributoCampo(NomeCampo = "quantidadeoperador", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? QuantidadeOperador
        {
            get { return this.quantidadeOperador; }
            set
            {
                OnPropertyChanging("QuantidadeOperador", this.quantidadeOperador, value);
                this.quantidadeOperador = value;
                OnPropertyChanged("QuantidadeOperador");
            }
        }
        
        /// <summary>
        /// This has the same shape as QuantidadeOperador: int?, no ValorPadrao, null on a new
        /// object.
        /// </summary>
        private int? quantidadeAuxiliar;
        [AtributoCampo(NomeCampo = "quantidadeauxiliar", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? QuantidadeAuxiliar
        {
            get { return this.quantidadeAuxiliar; }
            set
            {
                OnPropertyChanging("QuantidadeAuxiliar", this.quantidadeAuxiliar, value);
                this.quantidadeAuxiliar = value;
                OnPropertyChanged("QuantidadeAuxiliar");
            }
        }
        
        /// <summary>
        /// This is the third of the int? counts. Its setter reports the old value, which may be
        /// null, before overwriting it.
        /// </summary>
        private int? quantidadeConferente;
        [AtributoCampo(NomeCampo = "quantidadeconferente", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? QuantidadeConferente
        {
            get { return this.quantidadeConferente; }
            set
            {
                OnPropertyChanging("QuantidadeConferente", this.quantidadeConferente, value);
                this.quantidadeConferente = value;
                OnPropertyChanged("QuantidadeConferente");
            }
        }
        
        /// <summary>
        /// This is a plain int with Obrigatorio true, so it cannot hold null. The constructor
        /// replaces the CLR default 0 with 1, its ValorPadrao.
        /// </summary>
        private int posicaoCarregamento;
        [AtributoCampo(NomeCampo = "posicaocarregamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int PosicaoCarregamento
        {
            get { return this.posicaoCarregamento; }
            set
            {
                OnPropertyChanging("PosicaoCarregamento", this.posicaoCarregamento, value);
                this.posicaoCarregamento = value;
                OnPropertyChanged("PosicaoCarregamento");
            }
        }
        
        /// <summary>
        /// This is an int? without ValorPadrao, unlike QuantidadeNotas, so it starts null rather
        /// than 0.
        /// </summary>
        private int? quantidadeConhecimentos;
        [AtributoCampo(NomeCampo = "quantidadeconhecimentos", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? QuantidadeConhecimentos
        {
            get { return this.quantidadeConhecimentos; }
            set
            {
                OnPropertyChanging("QuantidadeConhecimentos", this.quantidadeConhecimentos, value);
                this.quantidadeConhecimentos = value;
                OnPropertyChanged("QuantidadeConhecimentos");
            }
        }
        
        /// <summary>
        /// This has the same size, 24, as CnpjCpfCodigo. The two are separate fields, and neither
        /// setter copies into the other.
        /// </summary>
        private string cnpjCpfCodigoTransportadora;
        [AtributoCampo(NomeCampo = "cnpjcpfcodigotransportadora", TipoSql = "varchar", TamanhoSql = 24, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string CnpjCpfCodigoTransportadora
        {
            get { return this.cnpjCpfCodigoTransportadora; }
            set
            {
                OnPropertyChanging("CnpjCpfCodigoTransportadora", this.cnpjCpfCodigoTransportadora, value);
                this.cnpjCpfCodigoTransportadora = value;
                OnPropertyChanged("CnpjCpfCodigoTransportadora");
            }
        }
        
        /// <summary>
        /// This is a non-nullable int seeded to 2. The setter accepts any int, so its values are
        /// limited only by what callers assign.
        /// </summary>
        private int viagemConcluida;
        [AtributoCampo(NomeCampo = "viagemconcluida", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 2, DbType = System.Data.DbType.Int32)]
        public int ViagemConcluida
        {
            get { return this.viagemConcluida; }
            set
            {
                OnPropertyChanging("ViagemConcluida", this.viagemConcluida, value);
                this.viagemConcluida = value;
                OnPropertyChanged("ViagemConcluida");
            }
        }
        
        /// <summary>
        /// Carreta1 to Carreta3 are three separate fields, not a list. Setting Carreta2 while
        /// Carreta1 is null is allowed, because no setter looks at the others.
        /// </summary>
        private string carreta1;
        [AtributoCampo(NomeCampo = "carreta1", TipoSql = "varchar", TamanhoSql = 11, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Carreta1
        {
            get { return this.carreta1; }
            set
            {
                OnPropertyChanging("Carreta1", this.carreta1, value);
                this.carreta1 = value;
                OnPropertyChanged("Carreta1");
            }
        }
        
        /// <summary>
        /// This is the second of the three trailer fields, varchar size 11, null until assigned.
        /// </summary>
        private string carreta2;
        [AtributoCampo(NomeCampo = "carreta2", TipoSql = "varchar", TamanhoSql = 11, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Carreta2
        {
            get { return this.carreta2; }
            set
            {
                OnPropertyChanging("Carreta2", this.carreta2, value);
                this.carreta2 = value;
                OnPropertyChanged("Carreta2");
            }
        }
        
        /// <summary>
        /// This is the third of the three trailer fields. The setter raises both notifications even
        /// when the new string equals the old one.
        /// </summary>
        private string carreta3;
        [AtributoCampo(NomeCampo = "carreta3", TipoSql = "varchar", TamanhoSql = 11, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Carreta3
        {
            get { return this.carreta3; }
            set
            {
                OnPropertyChanging("Carreta3", this.carreta3, value);
                this.carreta3 = value;
                OnPropertyChanged("Carreta3");
            }
        }
        
        /// <summary>
        /// This is varchar size 24, distinct from NomeMotorista, which is size 64. Both start null.
        /// </summary>
        private string motorista;
        [AtributoCampo(NomeCampo = "motorista", TipoSql = "varchar", TamanhoSql = 24, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string Motorista
        {
            get { return this.motorista; }
            set
            {
                OnPropertyChanging("Motorista", this.motorista, value);
                this.motorista = value;
                OnPropertyChanged("Motorista");
            }
        }
        
        /// <summary>
        /// This is one of the five size-9 vehicle strings, and none of them is derived from
        /// Veiculo.
        /// </summary>
        private string atividadeVeiculo;
        [AtributoCampo(NomeCampo = "atividadeveiculo", TipoSql = "varchar", TamanhoSql = 9, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string AtividadeVeiculo
        {
            get { return this.atividadeVeiculo; }
            set
            {
                OnPropertyChanging("AtividadeVeiculo", this.atividadeVeiculo, value);
                this.atividadeVeiculo = value;
                OnPropertyChanged("AtividadeVeiculo");
            }
        }
        
        /// <summary>
        /// This is the same shape as AtividadeVeiculo: varchar size 9, no default, null on a new
        /// object.
        /// </summary>
        private string tipoCargaVeiculo;
        [AtributoCampo(NomeCampo = "tipocargaveiculo", TipoSql = "varchar", TamanhoSql = 9, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string TipoCargaVeiculo
        {
            get { return this.tipoCargaVeiculo; }
            set
            {
                OnPropertyChanging("TipoCargaVeiculo", this.tipoCargaVeiculo, value);
                this.tipoCargaVeiculo = value;
                OnPropertyChanged("TipoCargaVeiculo");
            }
        }
        
        /// <summary>
        /// This is another size-9 vehicle string that is stored as given, with no trimming or case
        /// change.
        /// </summary>
        private string caracteristicaVeiculo;
        [AtributoCampo(NomeCampo = "caracteristicaveiculo", TipoSql = "varchar", TamanhoSql = 9, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string CaracteristicaVeiculo
        {
            get { return this.caracteristicaVeiculo; }
            set
            {
                OnPropertyChanging("CaracteristicaVeiculo", this.caracteristicaVeiculo, value);
                this.caracteristicaVeiculo = value;
                OnPropertyChanged("CaracteristicaVeiculo");
            }
        }
        
        /// <summary>
        /// This is the last of the size-9 vehicle strings. Its setter follows the same changing,
        /// store, changed order as the others.
        /// </summary>
        private string carroceriaVeiculo;
        [AtributoCampo(NomeCampo = "carroceriaveiculo", TipoSql = "varchar", TamanhoSql = 9, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string CarroceriaVeiculo
        {
            get { return this.carroceriaVeiculo; }
            set
            {
                OnPropertyChanging("CarroceriaVeiculo", this.carroceriaVeiculo, value);
                this.carroceriaVeiculo = value;
                OnPropertyChanged("CarroceriaVeiculo");
            }
        }
        
        /// <summary>
        /// This declares numeric with TamanhoSql 6 and Decimais 3, a smaller size than
        /// CapacidadeCarga's 11 with the same Decimais. The constructor seeds it to 0.
        /// </summary>
        private decimal? capacidadeM3;
        [AtributoCampo(NomeCampo = "capacidadem3", TipoSql = "numeric", TamanhoSql = 6, PrimaryKey = false, Decimais = 3, Obrigatorio = false, ValorPadrao = 0, DbType = System.Data.DbType.Decimal)]
        public decimal? CapacidadeM3
        {
            get { return this.capacidadeM3; }
            set
            {
                OnPropertyChanging("CapacidadeM3", this.capacidadeM3, value);
                this.capacidadeM3 = value;
                OnPropertyChanged("CapacidadeM3");
            }
        }
        
        /// <summary>
        /// This is seeded to 0 by the constructor. No code here compares it with PesoChegada, so
        /// any pair of values is stored as given.
        /// </summary>
        private decimal? capacidadeCarga;
        [AtributoCampo(NomeCampo = "capacidadecarga", TipoSql = "numeric", TamanhoSql = 11, PrimaryKey = false, Decimais = 3, Obrigatorio = false, ValorPadrao = 0, DbType = System.Data.DbType.Decimal)]
        public decimal? CapacidadeCarga
        {
            get { return this.capacidadeCarga; }
            set
            {
                OnPropertyChanging("CapacidadeCarga", this.capacidadeCarga, value);
                this.capacidadeCarga = value;
                OnPropertyChanged("CapacidadeCarga");
            }
        }
        
        /// <summary>
        /// This has Obrigatorio true and is seeded to 2. It is an int, and nothing in this class
        /// updates it when DtChegada or DtPrevisaoChegada change.
        /// </summary>
        private int contratacaoVeiculoAguardaDtChegada;
        [AtributoCampo(NomeCampo = "contratacaoveiculoaguardadtchegada", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 2, DbType = System.Data.DbType.Int32)]
        public int ContratacaoVeiculoAguardaDtChegada
        {
            get { return this.contratacaoVeiculoAguardaDtChegada; }
            set
            {
                OnPropertyChanging("ContratacaoVeiculoAguardaDtChegada", this.contratacaoVeiculoAguardaDtChegada, value);
                this.contratacaoVeiculoAguardaDtChegada = value;
                OnPropertyChanged("ContratacaoVeiculoAguardaDtChegada");
            }
        }
        
        /// <summary>
        /// This is a nullable timestamp with no default, kept apart from DtChegada. Setting one
        /// never changes the other.
        /// </summary>
        private DateTime? dtPrevisaoChegada;
        [AtributoCampo(NomeCampo = "dtprevisaochegada", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtPrevisaoChegada
        {
            get { return this.dtPrevisaoChegada; }
            set
            {
                OnPropertyChanging("DtPrevisaoChegada", this.dtPrevisaoChegada, value);
                this.dtPrevisaoChegada = value;
                OnPropertyChanged("DtPrevisaoChegada");
            }
        }
        
        /// <summary>
        /// This is a non-nullable int seeded to 1, matching its ValorPadrao, so it reads 1 rather
        /// than 0 on a new object.
        /// </summary>
        private int tipoInclusao;
        [AtributoCampo(NomeCampo = "tipoinclusao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int TipoInclusao
        {
            get { return this.tipoInclusao; }
            set
            {
                OnPropertyChanging("TipoInclusao", this.tipoInclusao, value);
                this.tipoInclusao = value;
                OnPropertyChanged("TipoInclusao");
            }
        }
        
        /// <summary>
        /// This is an int? with no default. It is not filled from DtSaida, and it is independent of
        /// MarcadorChegada.
        /// </summary>
        private int? marcadorSaida;
        [AtributoCampo(NomeCampo = "marcadorsaida", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? MarcadorSaida
        {
            get { return this.marcadorSaida; }
            set
            {
                OnPropertyChanging("MarcadorSaida", this.marcadorSaida, value);
                this.marcadorSaida = value;
                OnPropertyChanged("MarcadorSaida");
            }
        }
        
        /// <summary>
        /// This is the counterpart int? to MarcadorSaida. Each marker is written only through its
        /// own setter.
        /// </summary>
        private int? marcadorChegada;
        [AtributoCampo(NomeCampo = "marcadorchegada", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? MarcadorChegada
        {
            get { return this.marcadorChegada; }
            set
            {
                OnPropertyChanging("MarcadorChegada", this.marcadorChegada, value);
                this.marcadorChegada = value;
                OnPropertyChanged("MarcadorChegada");
            }
        }
        
        /// <summary>
        /// This is a non-nullable int with Obrigatorio true, seeded to 1. It is separate from
        /// TipoOperacao, TipoInclusao and TipoMovimentacao.
        /// </summary>
        private int tipo;
        [AtributoCampo(NomeCampo = "tipo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int Tipo
        {
            get { return this.tipo; }
            set
            {
                OnPropertyChanging("Tipo", this.tipo, value);
                this.tipo = value;
                OnPropertyChanged("Tipo");
            }
        }
        
        /// <summary>
        /// This is seeded to 1, like Tipo and TipoInclusao. Being a plain int, it can never report
        /// null to the hooks.
        /// </summary>
        private int tipoMovimentacao;
        [AtributoCampo(NomeCampo = "tipomovimentacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 1, DbType = System.Data.DbType.Int32)]
        public int TipoMovimentacao
        {
            get { return this.tipoMovimentacao; }
            set
            {
                OnPropertyChanging("TipoMovimentacao", this.tipoMovimentacao, value);
                this.tipoMovimentacao = value;
                OnPropertyChanged("TipoMovimentacao");
            }
        }
        
        /// <summary>
        /// This is a non-nullable int seeded to 2, its ValorPadrao. Any int the caller assigns is
        /// stored as given.
        /// </summary>
        private int movimentarContainer;
        [AtributoCampo(NomeCampo = "movimentarcontainer", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 2, DbType = System.Data.DbType.Int32)]
        public int MovimentarContainer
        {
            get { return this.movimentarContainer; }
            set
            {
                OnPropertyChanging("MovimentarContainer", this.movimentarContainer, value);
                this.movimentarContainer = value;
                OnPropertyChanged("MovimentarContainer");
            }
        }
        
        /// <summary>
        /// PessoaNome and the Pessoa fields below are independent strings with no default, so a new
        /// object has all of them null.
        /// </summary>
        private string pessoaNome;
        [AtributoCampo(NomeCampo = "pessoanome", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaNome
        {
            get { return this.pessoaNome; }
            set
            {
                OnPropertyChanging("PessoaNome", this.pessoaNome, value);
                this.pessoaNome = value;
                OnPropertyChanged("PessoaNome");
            }
        }
        
        /// <summary>
        /// This is varchar size 24, the same size as PessoaNumeroCracha. No format check is made.
        /// </summary>
        private string pessoaIdentidade;
        [AtributoCampo(NomeCampo = "pessoaidentidade", TipoSql = "varchar", TamanhoSql = 24, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaIdentidade
        {
            get { return this.pessoaIdentidade; }
            set
            {
                OnPropertyChanging("PessoaIdentidade", this.pessoaIdentidade, value);
                this.pessoaIdentidade = value;
                OnPropertyChanged("PessoaIdentidade");
            }
        }
        
        /// <summary>
        /// This declares TamanhoSql 0, like PessoaNome, and is stored exactly as assigned.
        /// </summary>
        private string pessoaFoneContato;
        [AtributoCampo(NomeCampo = "pessoafonecontato", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaFoneContato
        {
            get { return this.pessoaFoneContato; }
            set
            {
                OnPropertyChanging("PessoaFoneContato", this.pessoaFoneContato, value);
                this.pessoaFoneContato = value;
                OnPropertyChanged("PessoaFoneContato");
            }
        }
        
        /// <summary>
        /// This is a string field that is not linked to the integer Empresa key property. Setting
        /// it leaves the key unchanged.
        /// </summary>
        private string pessoaEmpresa;
        [AtributoCampo(NomeCampo = "pessoaempresa", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaEmpresa
        {
            get { return this.pessoaEmpresa; }
            set
            {
                OnPropertyChanging("PessoaEmpresa", this.pessoaEmpresa, value);
                this.pessoaEmpresa = value;
                OnPropertyChanged("PessoaEmpresa");
            }
        }
        
        /// <summary>
        /// This declares TamanhoSql 0 and has no default. Null stays null until a caller assigns a
        /// value.
        /// </summary>
        private string pessoaFalarCom;
        [AtributoCampo(NomeCampo = "pessoafalarcom", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaFalarCom
        {
            get { return this.pessoaFalarCom; }
            set
            {
                OnPropertyChanging("PessoaFalarCom", this.pessoaFalarCom, value);
                this.pessoaFalarCom = value;
                OnPropertyChanged("PessoaFalarCom");
            }
        }
        
        /// <summary>
        /// This is varchar size 24. The setter accepts any string, including an empty one, without
        /// checks.
        /// </summary>
        private string pessoaNumeroCracha;
        [AtributoCampo(NomeCampo = "pessoanumerocracha", TipoSql = "varchar", TamanhoSql = 24, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.String)]
        public string PessoaNumeroCracha
        {
            get { return this.pessoaNumeroCracha; }
            set
            {
                OnPropertyChanging("PessoaNumeroCracha", this.pessoaNumeroCracha, value);
                this.pessoaNumeroCracha = value;
                OnPropertyChanged("PessoaNumeroCracha");
            }
        }
        
        /// <summary>
        /// This is an int? with no default, held apart from Usuario. Each setter updates only its
        /// own field.
        /// </summary>
        private int? usuarioMark;
        [AtributoCampo(NomeCampo = "usuariomark", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? UsuarioMark
        {
            get { return this.usuarioMark; }
            set
            {
                OnPropertyChanging("UsuarioMark", this.usuarioMark, value);
                this.usuarioMark = value;
                OnPropertyChanged("UsuarioMark");
            }
        }
        
        /// <summary>
        /// This is an int? with no default. The class assigns no sequence itself, so values come
        /// only from callers, and duplicates across objects are not detected here.
        /// </summary>
        private int? sequenciaFila;
        [AtributoCampo(NomeCampo = "sequenciafila", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
        public int? SequenciaFila
        {
            get { return this.sequenciaFila; }
            set
            {
                OnPropertyChanging("SequenciaFila", this.sequenciaFila, value);
                this.sequenciaFila = value;
                OnPropertyChanged("SequenciaFila");
            }
        }
        
        /// <summary>
        /// This is a nullable timestamp separate from DtChegada. Setting Doca or this date changes
        /// neither of the other two.
        /// </summary>
        private DateTime? dtChegadaDoca;
        [AtributoCampo(NomeCampo = "dtchegadadoca", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtChegadaDoca
        {
            get { return this.dtChegadaDoca; }
            set
            {
                OnPropertyChanging("DtChegadaDoca", this.dtChegadaDoca, value);
                this.dtChegadaDoca = value;
                OnPropertyChanged("DtChegadaDoca");
            }
        }
        
        /// <summary>
        /// This pairs by name with DtChegadaDoca, but the class keeps no order between the two, so
        /// each is stored as given.
        /// </summary>
        private DateTime? dtSaidaDoca;
        [AtributoCampo(NomeCampo = "dtsaidadoca", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtSaidaDoca
        {
            get { return this.dtSaidaDoca; }
            set
            {
                OnPropertyChanging("DtSaidaDoca", this.dtSaidaDoca, value);
                this.dtSaidaDoca = value;
                OnPropertyChanged("DtSaidaDoca");
            }
        }
        
        /// <summary>
        /// This is a nullable timestamp. It is not tied to the Enlonamento int, and setting either
        /// leaves the other unchanged.
        /// </summary>
        private DateTime? dtInicioEnlonamento;
        [AtributoCampo(NomeCampo = "dtinicioenlonamento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtInicioEnlonamento
        {
            get { return this.dtInicioEnlonamento; }
            set
            {
                OnPropertyChanging("DtInicioEnlonamento", this.dtInicioEnlonamento, value);
                this.dtInicioEnlonamento = value;
                OnPropertyChanged("DtInicioEnlonamento");
            }
        }
        
        /// <summary>
        /// This pairs with DtInicioEnlonamento. Either may be null on its own, and the class keeps
        /// no order between them.
        /// </summary>
        private DateTime? dtFimEnlonamento;
        [AtributoCampo(NomeCampo = "dtfimenlonamento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.DateTime)]
        public DateTime? DtFimEnlonamento
        {
            get { return this.dtFimEnlonamento; }
            set
            {
                OnPropertyChanging("DtFimEnlonamento", this.dtFimEnlonamento, value);
                this.dtFimEnlonamento = value;
                OnPropertyChanged("DtFimEnlonamento");
            }
        }
        
        /// <summary>
        /// This is a non-nullable int seeded to 2. DtInicioEnlonamento and DtFimEnlonamento are
        /// neither read nor changed when it is set.
        /// </summary>
        private int enlonamento;
        [AtributoCampo(NomeCampo = "enlonamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 2, DbType = System.Data.DbType.Int32)]
        public int Enlonamento
        {
            get { return this.enlonamento; }
            set
            {
                OnPropertyChanging("Enlonamento", this.enlonamento, value);
                this.enlonamento = value;
                OnPropertyChanged("Enlonamento");
            }
        }
        
        /// <summary>
        /// This is the last property. Like every setter above, it reports the old value before
        /// storing the new one, and the constructor seeds it to 2.
        /// </summary>
        private int crossdocking;
        [AtributoCampo(NomeCampo = "crossdocking", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = 2, DbType = System.Data.DbType.Int32)]
        public int Crossdocking
        {
            get { return this.crossdocking; }
            set
            {
                OnPropertyChanging("Crossdocking", this.crossdocking, value);
                this.crossdocking = value;
                OnPropertyChanged("Crossdocking");
            }
        }
    }
}
