/*
 * Mobile-app operations outside the journey flow: suggesting the vehicle a driver is currently
 * assigned to, storing an uploaded base64 file with a thumbnail, and registering or refreshing a
 * device record by serial number. Reads are built as SQL strings with quotes doubled by
 * EscaparAspas and run through Generico.SelectByQueryString. Writes go through the ArquivoBinario
 * and Avamobile_dispositivo data-access classes on the same PelvivioConection.
 */
using System;

using System.Linq;
using System.Text;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;


namespace DrateVio.Virtual.DAL
{
    public class PelvivioMobile : BaseDALFactory
    {
        public PelvivioMobile(OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        { }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals; null gives an empty literal
        /// instead of throwing.
        /// </summary>
        private static string EscaparAspas(string pValor)
        {
            return (pValor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Finds the driver's newest open manifesto (not cancelled, no arrival date) in the given
        /// grupo and empresa, and returns its vehicle and up to three trailers. encontrado stays
        /// false when there is none.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioMobile.retornoSugerirVeiculo sugerirVeiculo(int pGrupo, int pEmpresa, string pMotorista)
        {
            DrateVio.Virtual.Types.PelvivioMobile.retornoSugerirVeiculo lRetorno = new DrateVio.Virtual.Types.PelvivioMobile.retornoSugerirVeiculo();
            StringBuilder lSql = new StringBuilder();

            lRetorno.encontrado = false;

            lSql.AppendFormat("SELECT veiculo, carreta1, carreta2, carreta3 ");
            lSql.AppendFormat("FROM manifesto ");
            lSql.AppendFormat("WHERE  grupo = {0} AND ", pGrupo);
            lSql.AppendFormat("empresa = {0} AND ", pEmpresa);
            lSql.AppendFormat("numero < 1000000 AND ");//remoção de trechos viagem.
            lSql.AppendFormat("motorista = '{0}' AND ", EscaparAspas(pMotorista));
            lSql.AppendFormat("dtcancelamento IS NULL AND ");
            lSql.AppendFormat("dtchegada IS NULL ");
            // Ordering by dtinc descending with LIMIT 1 keeps only the most recently included
            // manifesto, so the loop below runs at most once.
            lSql.AppendFormat("ORDER BY dtinc DESC LIMIT 1 ");

            PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());

            while (lDbReader.Read())
            {
                lRetorno.encontrado = true;
                // Convert.ToString turns a NULL trailer column into an empty string, so an unused
                // trailer slot does not fail the mapping.
                lRetorno.carreta1 = Convert.ToString(lDbReader["carreta1"]);
                lRetorno.carreta2 = Convert.ToString(lDbReader["carreta2"]);
                lRetorno.carreta3 = Convert.ToString(lDbReader["carreta3"]);
                lRetorno.veiculo = Convert.ToString(lDbReader["veiculo"]);
                
            }
            lDbReader.Close();

            return lRetorno;
        }

        /// <summary>
        /// Decodes a base64 file, makes a 120x120 bitmap thumbnail, and inserts both into
        /// ArquivoBinario with the document keys. It reports sucesso true whenever no exception is
        /// thrown.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao integraArquivo(int tipodocumento, int grupo, int empresa, int filial, int unidade, int diferenciadornumero, int serie, int numerosequencia, int numerosequenciaitem, string cnpjcpfcodigo, string dtemissao, string nomearquivo, string extensao, string conteudo)
        {
            DrateVio.Virtual.Types.ArquivoBinario itemArquivoBinario = new DrateVio.Virtual.Types.ArquivoBinario();
            // Invalid base64 makes FromBase64String throw a FormatException, and a null conteudo
            // throws on ToString; either way, nothing is written.
            Byte[] lArquivo = Convert.FromBase64String(conteudo.ToString());

            itemArquivoBinario.Grupo = grupo;
            itemArquivoBinario.Empresa = empresa;
            itemArquivoBinario.Filial = filial;
            itemArquivoBinario.Unidade = unidade;
            itemArquivoBinario.DiferenciadorNumero = diferenciadornumero;
            itemArquivoBinario.NumeroSequencia = numerosequencia;

            itemArquivoBinario.TipoDocumento = tipodocumento;
            itemArquivoBinario.Serie = serie;

            Image image = DrateVio.Virtual.Util.Arquivo.LoadFromBinary(lArquivo);
            // The content must load as an image for this step to work. The abort callback always
            // returns false, and the thumbnail is exactly 120x120, so non-square images are
            // stretched.
            Image thumb = image.GetThumbnailImage(120, 120, () => false, IntPtr.Zero);

            MemoryStream ms = new MemoryStream();
            // Saved as BMP, an uncompressed format, whatever format the upload used.
            thumb.Save(ms, ImageFormat.Bmp);


            itemArquivoBinario.Arquivominiatura = ms.ToArray();
            // Tamanho is the decoded byte count, e.g. 8 base64 characters without padding decode
            // to 6 bytes.
            itemArquivoBinario.Tamanho = lArquivo.Length;
            itemArquivoBinario.NomeArquivo = nomearquivo;
            itemArquivoBinario.ConteudoArquivo = lArquivo;
            itemArquivoBinario.Extensao = extensao;
            itemArquivoBinario.NumeroSequenciaItem = numerosequenciaitem;
            itemArquivoBinario.CnpjCpfCodigoEmissor = cnpjcpfcodigo;
            DateTime lDtEmissao;
            // An unparsable dtemissao leaves DtEmissao at its default instead of failing. Parsing
            // uses the current culture.
            if (DateTime.TryParse(dtemissao, out lDtEmissao))
                itemArquivoBinario.DtEmissao = lDtEmissao;

            // This Insert is the only write. An exception from it propagates, and no result object
            // is returned.
            new ArquivoBinario(PelvivioConection).Insert(itemArquivoBinario);
            DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao lRetorno = new DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao();

            lRetorno.sucesso = true;

            return lRetorno;
        }

        /// <summary>
        /// Creates or updates device rows keyed by numeroserial. Every matching row gets the user,
        /// contacts, versions, idfIReBase and a fresh DtUltimoLogin. When no row matches, a new one
        /// is inserted that also stores marca, modelo, the serial and DtInc.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao informacaoDispositivo(string versaoApp,
                                                                                 string versaoWs, 
                                                                                 string marca, 
                                                                                 string modelo, 
                                                                                 string versaoSo, 
                                                                                 string idFirebase,
                                                                                 int codigoUsuario,
                                                                                 string numeroSerial,
                                                                                 string contaEmail,
                                                                                 string contatoTelefone)
        {

            DrateVio.Virtual.DAL.Avamobile_dispositivo Cavamobile_dispositivo = new DrateVio.Virtual.DAL.Avamobile_dispositivo(PelvivioConection);

            StringBuilder lSql = new StringBuilder();
            lSql.AppendFormat("SELECT id ");
            lSql.AppendFormat("FROM avamobile_dispositivo ");
            lSql.AppendFormat("WHERE  numeroserial = '{0}' ", EscaparAspas(numeroSerial));
            PgSqlDataReader lDbReader = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, lSql.ToString());


            Boolean encontrado = false;

            // Each matching id is reloaded in full through Select, changed, and passed to Update,
            // so the update starts from the stored row. marca and modelo are not refreshed for an
            // existing device.
            while (lDbReader.Read())
            {
                encontrado = true;
                DrateVio.Virtual.Types.Avamobile_dispositivo lE_avamobile_dispositivo = Cavamobile_dispositivo.Select(Convert.ToInt32(lDbReader["id"]));
                lE_avamobile_dispositivo.CodigoUsuario = codigoUsuario;
                lE_avamobile_dispositivo.ContaEmail = contaEmail;
                lE_avamobile_dispositivo.ContatoTelefone = contatoTelefone;
                lE_avamobile_dispositivo.DtUltimoLogin = DateTime.Now;
                lE_avamobile_dispositivo.idfIReBase = idFirebase;
                lE_avamobile_dispositivo.Versaoapp = versaoApp;
                lE_avamobile_dispositivo.Versaoso = versaoSo;
                lE_avamobile_dispositivo.Versaows = versaoWs;
                Cavamobile_dispositivo.Update(lE_avamobile_dispositivo);
            }
            lDbReader.Close();
            // Insert happens only when the lookup read no row at all.
            if (!encontrado)
            {
                DrateVio.Virtual.Types.Avamobile_dispositivo lE_avamobile_dispositivo = new DrateVio.Virtual.Types.Avamobile_dispositivo();
                lE_avamobile_dispositivo.CodigoUsuario = codigoUsuario;
                lE_avamobile_dispositivo.ContaEmail = contaEmail;
                lE_avamobile_dispositivo.ContatoTelefone = contatoTelefone;
                // DtInc and DtUltimoLogin come from separate DateTime.Now calls, so they can
                // differ by a few ticks.
                lE_avamobile_dispositivo.DtInc = DateTime.Now;
                lE_avamobile_dispositivo.DtUltimoLogin = DateTime.Now;
                lE_avamobile_dispositivo.Marca = marca;
                lE_avamobile_dispositivo.Modelo = modelo;
                lE_avamobile_dispositivo.NumeroSerial = numeroSerial;
                lE_avamobile_dispositivo.idfIReBase = idFirebase;
                lE_avamobile_dispositivo.Versaoapp = versaoApp;
                lE_avamobile_dispositivo.Versaoso = versaoSo;
                lE_avamobile_dispositivo.Versaows = versaoWs;
                Cavamobile_dispositivo.Insert(lE_avamobile_dispositivo);
            }
            DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao lRetorno = new DrateVio.Virtual.Types.PelvivioChat.RetornoPadrao();

            // sucesso is true whenever no exception occurs; the result does not say whether the
            // device was inserted or updated.
            lRetorno.sucesso = true;
            return lRetorno;
        }
        
        
    }
}
