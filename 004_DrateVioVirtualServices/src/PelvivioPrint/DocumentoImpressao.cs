/*
 * Carries one print job's identity in a single shape that every document kind can hand to the
 * printing code: type code, the group/company/branch/unit key, series, number range and issuing
 * user. Each converte overload maps one source record to this shape with a fixed type code and
 * numeroInicial equal to numeroFinal. The list overloads apply that mapping item by item, so an
 * empty input gives an empty list. Queue rows can also go through the constructor, which keeps the
 * queue ids that DocumentoGenerico uses to fetch stored parameters. nomeArquivo and ToString
 * render the same fields for file names and log lines.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types;
namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class DocumentoImpressao
    {
        /// <summary>
        /// validado is nullable and would start as null, so it is set to 0 here. Every converte
        /// overload builds through this constructor, so only the WMS mapping gives validado another
        /// value.
        /// </summary>
        public DocumentoImpressao()
        {
            validado = 0;
        }

        /// <summary>
        /// Builds a job straight from a print-queue row, as DocumentoGenerico.listaNaoImpresso
        /// does. TipoDocumento, Grupo, Empresa, Filial, Unidade, NumeroSequencia and
        /// idFilaImpressao are read with .Value, so a row where any of them is null throws
        /// InvalidOperationException here.
        /// </summary>
        public DocumentoImpressao(DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento doc)
        {
            idFilaImpresao = doc.idFilaImpressao.HasValue ? doc.idFilaImpressao.Value:0;
            // The row's own id; together with idFilaImpresao it is the pair DocumentoGenerico
            // passes to FilaImpressao_Parametro to load that entry's stored parameters.
            idFilaImpresaoDocumento = doc.id;
            tipoDocumento = doc.TipoDocumento.Value;
            grupo = doc.Grupo.Value;
            empresa = doc.Empresa.Value;
            filial = doc.Filial.Value;
            unidade = doc.Unidade.Value;
            cnpjCpfCodigo = doc.CnpjCpfCodigo;
            diferenciadorNumero = doc.DiferenciadorNumero;
            serie = doc.Serie;
            // A queue row holds one document, so both ends of the range are that single number:
            // NumeroSequencia 850 gives numeroInicial 850 and numeroFinal 850.
            numeroInicial = doc.NumeroSequencia.Value;
            numeroFinal = doc.NumeroSequencia.Value;
            usuario = doc.Usuario;
            emissaoEletronica = doc.EmissaoEletronica;
            // A missing separation number becomes 0, the same value the converte overloads use for
            // kinds that carry none.
            numeroSeparacao = doc.NumeroSeparacao.HasValue?doc.NumeroSeparacao.Value:0;
            // dtEmissao and chaveAcesso are filled only by this constructor; no converte overload
            // sets them, so they stay null on jobs built that way.
            dtEmissao = doc.DtEmissao;
            idFilaImpressao = doc.idFilaImpressao.Value;
            chaveAcesso = doc.ChaveAcesso;
            // validado and sequenciapallet are nullable properties, but this constructor always
            // gives them a value, 0 when the row has none.
            validado = doc.validado.HasValue ? doc.validado.Value : 0;
            sequenciapallet = doc.SequenciaPallet.HasValue ? doc.SequenciaPallet.Value : 0;
        }

        /// <summary>
        /// The queue id and the queue-row id are set only by the constructor that takes a queue
        /// row; jobs made by converte keep 0 here.
        /// </summary>
        public long idFilaImpresao { get; set; }
        public long idFilaImpresaoDocumento { get; set; }
        public int tipoDocumento { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public string cnpjCpfCodigo { get; set; }
        /// <summary>
        /// Manifesto and ManifestoEletronico read diferenciadorNumero.Value and serie.Value, so
        /// both must be set on jobs of those kinds.
        /// </summary>
        public int? diferenciadorNumero { get; set; }
        public int? serie { get; set; }
        /// <summary>
        /// The two bounds are what goes to the report as the number range. Every mapping in this
        /// class sets both to the same number, so a job covers one document.
        /// </summary>
        public int numeroInicial { get; set; }
        public int numeroFinal { get; set; }
        /// <summary>
        /// 0 means no separation number; only WMS_Fila records and queue rows can carry one.
        /// </summary>
        public int numeroSeparacao { get; set; }
        public int usuario { get; set; }
        /// <summary>
        /// Copied from the source for Conhecimento, NotaFiscalServico, NotaFiscalSaida and queue
        /// rows; the other mappings fix it at 1.
        /// </summary>
        public int emissaoEletronica { get; set; }
        public int? validado { get; set; }
        public int? sequenciapallet { get; set; }
        public DateTime? dtEmissao { get; set; }
        public long idFilaImpressao { get; set; }
        public string chaveAcesso { get; set; }

        /// <summary>
        /// The list overloads read nothing from the instance they run on. Each item is mapped by a
        /// fresh instance's single-record converte, in input order.
        /// </summary>
        public IList<DocumentoImpressao> converte(IList<Types.Conhecimento> conhecimento)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();

            foreach(var conh in conhecimento)
            {
                // Overload resolution picks the single-record converte by the element's static
                // type, so each list overload reaches its matching mapping below.
                novaLista.Add(new DocumentoImpressao().converte(conh));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<DrateVio.Virtual.Types.Manifesto> manifesto)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var man in manifesto)
            {
                novaLista.Add(new DocumentoImpressao().converte(man));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<DrateVio.Virtual.Types.ManifestoEletronico> manifestoEletronico)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var man in manifestoEletronico)
            {
                novaLista.Add(new DocumentoImpressao().converte(man));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<Types.PagamentoEletronicoFrete> pagamentoEletronicoFrete)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var man in pagamentoEletronicoFrete)
            {
                novaLista.Add(new DocumentoImpressao().converte(man));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<Types.NotaFiscalSaida> notaFiscalSaida)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var nf in notaFiscalSaida)
            {
                novaLista.Add(new DocumentoImpressao().converte(nf));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<Types.NotaFiscalServico> notaFiscalServico)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var nfs in notaFiscalServico)
            {
                novaLista.Add(new DocumentoImpressao().converte(nfs));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<WMS_Fila> wmsFila)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var wms in wmsFila)
            {
                novaLista.Add(new DocumentoImpressao().converte(wms));
            }

            return novaLista;
        }
        public IList<DocumentoImpressao> converte(IList<Types.Afretamento> afretamento)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var afretamento1 in afretamento)
            {
                novaLista.Add(new DocumentoImpressao().converte(afretamento1));
            }

            return novaLista;
        }

        public IList<DocumentoImpressao> converte(IList<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento> afretamento)
        {
            IList<DocumentoImpressao> novaLista = new List<DocumentoImpressao>();
            foreach (var afretamento1 in afretamento)
            {
                novaLista.Add(new DocumentoImpressao().converte(afretamento1));
            }

            return novaLista;
        }

        public DocumentoImpressao converte(Types.Conhecimento conhecimento)
        { 
            // Type code 6. The CNPJ/CPF comes from the freight payer, and CodigoUsuario.Value
            // throws InvalidOperationException if the record has no user.
            return new DocumentoImpressao()
            {
                tipoDocumento = 6,
                grupo = conhecimento.Grupo,
                empresa = conhecimento.Empresa,
                filial = conhecimento.Filial,
                unidade = conhecimento.Unidade,
                cnpjCpfCodigo = conhecimento.CnpjCpfCodigoPagadorFrete,
                diferenciadorNumero = conhecimento.DiferenciadorNumero,
                serie = conhecimento.Serie,
                numeroInicial = conhecimento.Numero,
                numeroFinal = conhecimento.Numero,
                numeroSeparacao = 0,
                usuario = conhecimento.CodigoUsuario.Value,
                emissaoEletronica = conhecimento.EmissaoEletronica
            };
        }

        public DocumentoImpressao converte(DrateVio.Virtual.Types.Manifesto manifesto)
        {
            // Type code 23, the same one Manifesto sets in its constructor. No CNPJ/CPF is carried
            // and emissaoEletronica is fixed at 1.
            return new DocumentoImpressao()
            {
                tipoDocumento = 23,
                grupo = manifesto.Grupo,
                empresa = manifesto.Empresa,
                filial = manifesto.Filial,
                unidade = manifesto.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = manifesto.DiferenciadorNumero,
                serie = manifesto.Serie,
                numeroInicial = manifesto.Numero,
                numeroFinal = manifesto.Numero,
                numeroSeparacao = 0,
                usuario = manifesto.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        public DocumentoImpressao converte(DrateVio.Virtual.Types.ManifestoEletronico manifestoEletronico)
        {
            // Type code 142, matching ManifestoEletronico's constructor; otherwise mapped the same
            // way as a Manifesto.
            return new DocumentoImpressao()
            {
                tipoDocumento = 142,
                grupo = manifestoEletronico.Grupo,
                empresa = manifestoEletronico.Empresa,
                filial = manifestoEletronico.Filial,
                unidade = manifestoEletronico.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = manifestoEletronico.DiferenciadorNumero,
                serie = manifestoEletronico.Serie,
                numeroInicial = manifestoEletronico.Numero,
                numeroFinal = manifestoEletronico.Numero,
                numeroSeparacao = 0,
                usuario = manifestoEletronico.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        public DocumentoImpressao converte(Types.PagamentoEletronicoFrete pagamentoEletronicoFrete)
        {
            // Type code 133. Series and differentiator are fixed at 0, and Sequencia, cast to int,
            // serves as both numeroInicial and numeroFinal.
            return new DocumentoImpressao()
            {
                tipoDocumento = 133,
                grupo = pagamentoEletronicoFrete.Grupo,
                empresa = pagamentoEletronicoFrete.Empresa,
                filial = pagamentoEletronicoFrete.Filial,
                unidade = pagamentoEletronicoFrete.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = 0,
                serie = 0,
                numeroInicial = (int)pagamentoEletronicoFrete.Sequencia,
                numeroFinal = (int)pagamentoEletronicoFrete.Sequencia,
                numeroSeparacao = 0,
                usuario = pagamentoEletronicoFrete.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        public DocumentoImpressao converte(Types.NotaFiscalServico notaFiscalServico)
        {
            // Type code 10; CNPJ/CPF and emissaoEletronica come straight from the service invoice.
            return new DocumentoImpressao()
            {
                tipoDocumento = 10,
                grupo = notaFiscalServico.Grupo,
                empresa = notaFiscalServico.Empresa,
                filial = notaFiscalServico.Filial,
                unidade = notaFiscalServico.Unidade,
                cnpjCpfCodigo = notaFiscalServico.CnpjCpfCodigo,
                diferenciadorNumero = notaFiscalServico.DiferenciadorNumero,
                serie = notaFiscalServico.Serie,
                numeroInicial = notaFiscalServico.Numero,
                numeroFinal = notaFiscalServico.Numero,
                numeroSeparacao = 0,
                usuario = notaFiscalServico.CodigoUsuario.Value,
                emissaoEletronica = notaFiscalServico.EmissaoEletronica
            };
        }

        public DocumentoImpressao converte(Types.NotaFiscalSaida notaFiscalSaida)
        {
            // Type code 12; the CNPJ/CPF is the issuer's.
            return new DocumentoImpressao()
            {
                tipoDocumento = 12,
                grupo = notaFiscalSaida.Grupo,
                empresa = notaFiscalSaida.Empresa,
                filial = notaFiscalSaida.Filial,
                unidade = notaFiscalSaida.Unidade,
                cnpjCpfCodigo = notaFiscalSaida.CnpjCpfCodigoEmissor,
                diferenciadorNumero = notaFiscalSaida.DiferenciadorNumero,
                serie = notaFiscalSaida.Serie,
                numeroInicial = notaFiscalSaida.Numero,
                numeroFinal = notaFiscalSaida.Numero,
                numeroSeparacao = 0,
                usuario = notaFiscalSaida.CodigoUsuario.Value,
                emissaoEletronica = notaFiscalSaida.EmissaoEletronica
            };
        }

        public DocumentoImpressao converte(WMS_Fila wmsFila)
        {
            // Type code 119, the only mapping that sets validado and sequenciapallet. A null
            // separation number, validado or pallet sequence becomes 0, and series is 0. The user
            // is Usuarioexecutor, whose .Value throws when null.
            return new DocumentoImpressao()
            {
                tipoDocumento = 119,
                grupo = wmsFila.Grupo,
                empresa = wmsFila.Empresa,
                filial = wmsFila.Filial,
                unidade = wmsFila.Unidade,
                cnpjCpfCodigo = wmsFila.CnpjCpfCodigoClienteWMS,
                diferenciadorNumero = wmsFila.DiferenciadorNumerosip,
                serie = 0,
                numeroInicial = wmsFila.Numero,
                numeroFinal = wmsFila.Numero,
                numeroSeparacao = wmsFila.NumeroSeparacaosip.HasValue ? wmsFila.NumeroSeparacaosip.Value : 0,
                usuario = wmsFila.Usuarioexecutor.Value,
                emissaoEletronica = 1,
                validado = wmsFila.validado.HasValue ? wmsFila.validado.Value : 0,
                sequenciapallet = wmsFila.SequenciaPallet.HasValue ? wmsFila.SequenciaPallet.Value : 0
            };
        }
        public DocumentoImpressao converte(Types.Afretamento afretamento)
        {
            // Type code 24; the CNPJ/CPF is the vehicle's and the user is UsuarioEmissor.
            return new DocumentoImpressao()
            {
                tipoDocumento = 24,
                grupo = afretamento.Grupo,
                empresa = afretamento.Empresa,
                filial = afretamento.Filial,
                unidade = afretamento.Unidade,
                cnpjCpfCodigo = afretamento.CnpjCpfCodigoVeiculo,
                diferenciadorNumero = afretamento.DiferenciadorNumero,
                serie = 0,
                numeroInicial = afretamento.Numero,
                numeroFinal = afretamento.Numero,
                numeroSeparacao = 0,
                usuario = afretamento.UsuarioEmissor.Value,
                emissaoEletronica = 1
            };
        }

        public DocumentoImpressao converte(DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento filaImpressao_Documento)
        {
            // Unlike the constructor, this path turns null type, key and number fields into 0
            // instead of throwing. It leaves the queue ids, emission date and access key unset,
            // and leaves validado at 0.
            return new DocumentoImpressao()
                {
                    tipoDocumento = filaImpressao_Documento.TipoDocumento == null ? 0 : filaImpressao_Documento.TipoDocumento.Value,
                    grupo = filaImpressao_Documento.Grupo == null ? 0 : filaImpressao_Documento.Grupo.Value,
                    empresa = filaImpressao_Documento.Empresa == null ? 0 : filaImpressao_Documento.Empresa.Value,
                    filial = filaImpressao_Documento.Filial == null ? 0 : filaImpressao_Documento.Filial.Value,
                    unidade = filaImpressao_Documento.Unidade == null ? 0 : filaImpressao_Documento.Unidade.Value,
                    cnpjCpfCodigo = filaImpressao_Documento.CnpjCpfCodigo,
                    diferenciadorNumero = filaImpressao_Documento.DiferenciadorNumero == null ? 0 : filaImpressao_Documento.DiferenciadorNumero.Value,
                    serie = filaImpressao_Documento.Serie,
                    numeroInicial = filaImpressao_Documento.NumeroSequencia == null ? 0 : filaImpressao_Documento.NumeroSequencia.Value,
                    numeroFinal = filaImpressao_Documento.NumeroSequencia == null ? 0 : filaImpressao_Documento.NumeroSequencia.Value,
                    numeroSeparacao = filaImpressao_Documento.NumeroSeparacao == null ? 0 : filaImpressao_Documento.NumeroSeparacao.Value,
                    usuario = filaImpressao_Documento.Usuario,
                    emissaoEletronica = filaImpressao_Documento.EmissaoEletronica
                };
        }


        /// <summary>
        /// Builds the name from type, group, company, branch, unit and first number: type 23, group
        /// 1, company 2, branch 3, unit 4 and number 1500 give "T23G1E2F3U4N1500". Series,
        /// differentiator and numeroFinal are not part of it, so jobs that differ only in those get
        /// the same name.
        /// </summary>
        public string nomeArquivo()
        {
            return string.Format("T{0}G{1}E{2}F{3}U{4}N{5}", tipoDocumento, grupo, empresa, filial, unidade, numeroInicial);
        }

        /// <summary>
        /// Manifesto and ManifestoEletronico log this text before building parameters.
        /// string.Format renders null arguments as empty text, so a null series or differentiator
        /// shows as blank.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Tipo Documento: {0} Grupo: {1} Empresa: {2} Filial: {3} Unidade: {4} CnpfCpfCodigo: {5} DiferenciadorNumero: {6} Serie: {7} Numero: {8} Usuario: {9}", tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, diferenciadorNumero, serie, numeroInicial, usuario);
        }
    }
}
