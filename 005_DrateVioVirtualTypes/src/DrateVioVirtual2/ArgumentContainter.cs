/*
 * Collects, for one group, company and document type, the lot, document and event that one
 * operation targets. The constructor creates all three detail objects, PreencheLote and
 * PreencheDocumento fill the first two, and each Especificado flag tests only its own part's
 * number.
 */
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;


namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
    /// <summary>
    /// What an event sending is about: a lot, one document or one registered event (ObjetoEnvio),
    /// with the data of each that is known. Each part counts as given once its number is set.
    /// </summary>
    public class ArgumentContainter
    {
        /// <summary>
        /// Lote, Documento and Evento are created here and have private setters, so they are never
        /// null and always return the same objects. Evento has no fill method and is set through
        /// Evento.Sequencia.
        /// </summary>
        public ArgumentContainter(int pGrupo, int pEmpresa, Types.Enums.TipoDocumento pTipoDocumento)
        {
            Grupo = pGrupo;
            Empresa = pEmpresa;
            TipoDocumento = pTipoDocumento;
            Lote = new DadosLote();
            Documento = new DadosDocumento();
            Evento = new DadosEvento();
        }

        /// <summary>
        /// The constructor does not set ObjetoEnvio, so it holds the enum's default until a caller
        /// assigns it, and none of the three flags reads it.
        /// </summary>
        public ObjetoEnvio ObjetoEnvio { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public DadosLote Lote { get; private set; }

        public DadosDocumento Documento { get; private set; }

        public DadosEvento Evento { get; private set; }

        /// <summary>
        /// A part counts only when its number is above zero. A fresh container gives false for all
        /// three flags, and PreencheLote with NumeroLote 0 leaves LoteEspecificado false even
        /// though the other lot fields are set. A negative number also reads as not given.
        /// </summary>
        public bool LoteEspecificado { get { return Lote.NumeroLote > 0; } }

        public bool DocumentoEspecificado { get { return Documento.Numero > 0; } }

        public bool EventoEspecificado { get { return Evento.Sequencia > 0; } }

        /// <summary>
        /// Writes into the existing Lote object and leaves the container's own Grupo, Empresa and
        /// TipoDocumento untouched; nothing checks that the values passed match them.
        /// </summary>
        public void PreencheLote(int pGrupo, int pEmpresa, Types.Enums.TipoDocumento pTipoDocumento, string pUF, long pNumeroLote)
        {
            Lote.Grupo = pGrupo;
            Lote.Empresa = pEmpresa;
            Lote.TipoDocumento = pTipoDocumento;
            Lote.UF = pUF;
            Lote.NumeroLote = pNumeroLote;
        }

        /// <summary>
        /// Same pattern as PreencheLote. Passing pNumero 0 fills every document field but leaves
        /// DocumentoEspecificado false.
        /// </summary>
        public void PreencheDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Documento.Grupo = pGrupo;
            Documento.Empresa = pEmpresa;
            Documento.Filial = pFilial;
            Documento.Unidade = pUnidade;
            Documento.CnpjEmissor = pCnpjEmissor;
            Documento.DiferenciadorNumero = pDiferenciadorNumero;
            Documento.Serie = pSerie;
            Documento.Numero = pNumero;
        }

        public class DadosLote
        {
            public int Grupo { get; set; }
            public int Empresa { get; set; }
            public Types.Enums.TipoDocumento TipoDocumento { get; set; }
            public string UF { get; set; }
            public long NumeroLote { get; set; }
        }

        public class DadosDocumento
        {
            public int Grupo { get; set; }
            public int Empresa { get; set; }
            public int Filial { get; set; }
            public int Unidade { get; set; }
            public string CnpjEmissor { get; set; }
            public int DiferenciadorNumero { get; set; }
            public int Serie { get; set; }
            public int Numero { get; set; }
        }

        public class DadosEvento
        {
            public long Sequencia { get; set; }
        }
    }
}
