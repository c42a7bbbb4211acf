using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Document types (public.tipodocumento).</summary>
    public class TipoDocumento : BaseBLL
    {
        public TipoDocumento()
        {
        }

        public TipoDocumento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The electronic document type of an access key, by the model in its digits 21-22 (55 NF-e,
        /// 57 CT-e, 58 MDF-e); Nenhum for another model.
        /// </summary>
        public static Types.Enums.TipoDocumento TipoDocumentoChaveAcesso(string pChaveAcesso)
        {
            switch (pChaveAcesso == null || pChaveAcesso.Length < 22 ? null : pChaveAcesso.Substring(20, 2))
            {
                case "55":
                    return Types.Enums.TipoDocumento.NFe;
                case "57":
                    return Types.Enums.TipoDocumento.CTe;
                case "58":
                    return Types.Enums.TipoDocumento.MDFe;
                default:
                    return Types.Enums.TipoDocumento.Nenhum;
            }
        }
    }
}
