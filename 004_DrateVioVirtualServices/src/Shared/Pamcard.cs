/*
 * Turns annotated request objects into flat dotted key/value field lists, sends them to a remote
 * SOAP service, and maps the returned key/value list into a RetornoWSAdministradora. Each
 * constructor sets Configuracao, and the transmit path later reads the certificate serial, proxy,
 * environment and custom flags from it. TransmiteArquivoPEF and TransmiteArquivoValePedagio both
 * call TransmiteArquivoWS. That method uses the custom flag "UsarWSPamcaryAntigo" to choose either
 * the legacy client (GetFieldsTO, then GeraRetornoWSAdm) or TransmiteArquivoWS2 (GetFieldsTO2,
 * then GeraRetornoWSAdm2). Every emitted value passes through FormataCampo and, when asked,
 * ValidarCampoFormatado. The SaveXml helpers write sent and received XML to disk through
 * FileSystemHelper.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL.IntegracaoValePedagio;
using DrateVio.Virtual.Services.WS.PEF.GPSPamcary;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Types.PEF.GPSPamcary;
using Network = DrateVio.Virtual.Util.Helpers.Network;
using System.Collections;
using ConfiguracaoGPS = DrateVio.Virtual.Types.PEF.GPSPamcary.Configuracao;
using WSSER = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.WSTransacional;
using ClientSER = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.execute;
using ExecuteResponse = DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.executeResponse;

#endregion

namespace DrateVio.Virtual.Services.Shared
{
    /// <summary>
    /// Instances carry the connection and loaded configuration that the transmit methods need; the
    /// field-building, parsing-context and static SaveXml helpers work without an instance.
    /// </summary>
    public class Pamcard : BaseObject
    {
        /// <summary>
        /// Read by TransmiteArquivoWS2 to look up the service URL and by the instance SaveXmlPEF
        /// overload; set once by every constructor.
        /// </summary>
        private PelvivioConnection pelvivioConnection;

        /// <summary>
        /// Source of everything the transmit methods read: certificate serial, proxy settings,
        /// AmbienteEmissao and the custom fields "UsarWSPamcaryAntigo" and "UrlWSPamcaryAntigo".
        /// Each constructor assigns it, either loaded or passed in.
        /// </summary>
        public ConfiguracaoIntegracao Configuracao;

        public Enums.TipoIntegracao TipoIntegracao { get; set; }

        /// <summary>
        /// Loads the integration configuration from the database, keyed by group, company, branch
        /// and unit plus a sequence discriminator and a sequence.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, 
            Enums.TipoIntegracao pTipoIntegracao, 
            int pGrupo, 
            int pEmpresa, 
            int pFilial, 
            int pUnidade, 
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;
            Configuracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, 
                pGrupo, 
                pEmpresa, 
                pFilial, 
                pUnidade, 
                pDiferenciadorSequencia, 
                pSequencia);
        }

        /// <summary>
        /// Same loader as the constructor above, but the last key is an administrator code instead
        /// of the sequence pair.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, 
            Enums.TipoIntegracao pTipoIntegracao, 
            int pGrupo, 
            int pEmpresa, 
            int pFilial, 
            int pUnidade, 
            int pAdministradora)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;
            Configuracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, 
                pGrupo, 
                pEmpresa, 
                pFilial, 
                pUnidade, 
                pAdministradora);
        }

        /// <summary>
        /// Uses a different loader, the PEF configuration class, keyed by group, company and a long
        /// PEF sequence.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, 
            Enums.TipoIntegracao pTipoIntegracao, 
            int pGrupo, 
            int pEmpresa, 
            long pSequenciaPEF)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;
            Configuracao = DrateVio.Virtual.BLL.PEF.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// Takes an already built configuration, so no database lookup happens here; the connection
        /// is still needed later for the URL lookup and for saving XML.
        /// </summary>
        public Pamcard(PelvivioConnection pConexao, 
            Enums.TipoIntegracao pTipoIntegracao, 
            ConfiguracaoIntegracaoAdministradora pConfiguracoesAdministradora)
        {
            pelvivioConnection = pConexao;
            TipoIntegracao = pTipoIntegracao;
            Configuracao = pConfiguracoesAdministradora;
        }

        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para retornar a lista de novos campos do Web Service, utilize o método \"GetFieldsTO2\".")]
        public static List<FieldTO> GetFieldsTO(object pObj, bool pValidate)
        {
            // Starts the key path at "viagem", so top-level fields come out as "viagem.<name>".
            return GetFieldsTO(pObj, "viagem", pValidate);
        }

        /// <summary>
        /// Recursively flattens pObj into dotted keys. Lists recurse per item, dictionaries per
        /// entry, and other objects per public property marked with AtributoCampoPEF. Scalars
        /// become one FieldTO each, and nested objects extend the key path. A FormatException from
        /// validation aborts the whole walk, so no partial list is returned.
        /// </summary>
        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para retornar a lista de novos campos do Web Service, utilize o método \"GetFieldsTO2\".")]
        public static List<FieldTO> GetFieldsTO(object pObj, string pAcumulativeKey, bool pValidate)
        {
            List<FieldTO> fields = new List<FieldTO>();

            // The interface lookup is by name and ignores case; arrays also implement IList, so
            // they take this branch too.
            if (pObj.GetType().GetInterface("IList", true) != null)
            { // verifica se o objeto é uma ILIST

                IList objList;
                objList = (IList)pObj;

                for (int i = 0; i < objList.Count; i++)
                {
                    // A trailing uppercase "N" in the key is replaced by the 1-based item index,
                    // e.g. "viagem.parcelaN" gives "viagem.parcela1", "viagem.parcela2". If the
                    // key does not end in "N", every item shares the same prefix unchanged.
                    fields.AddRange( GetFieldsTO(objList[i], Regex.Replace(pAcumulativeKey, "N$", Convert.ToInt32(i + 1).ToString()), pValidate));
                }

            }
            else if (pObj.GetType().GetInterface("IDictionary", true) != null) {

                // Each entry is recursed as a DictionaryEntry with the same prefix; entries get no
                // index in their key.
                foreach (DictionaryEntry item in (IDictionary)pObj)
                {
                    fields.AddRange(GetFieldsTO(item, pAcumulativeKey, pValidate));
                }
                
            }
            else
            {

                // Plain objects: only properties carrying AtributoCampoPEF produce output; the
                // others are silently skipped.
                foreach (PropertyInfo pPropertyInfo in pObj.GetType()
                            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                            .ToList())
                {

                    FieldTO field = new FieldTO();

                    // Inherited attributes count, and only the first one found is used for name,
                    // format and validation rules.
                    var attr = pPropertyInfo.GetCustomAttributes(typeof(AtributoCampoPEF), true);

                    if (attr.Length > 0)
                    {
                        var attrValue = (AtributoCampoPEF)attr[0];
                        Type propertyType = pPropertyInfo.PropertyType;
                        object value = pPropertyInfo.GetValue(pObj, null);

                        // Enums are sent as their numeric value and then treated as a scalar.
                        // Unboxing to Int32 requires the enum's underlying type to be int; any
                        // other underlying type throws InvalidCastException.
                        if (pPropertyInfo.PropertyType.IsEnum == true)
                        {

                            value = (Int32)value;
                            propertyType = typeof(Int32);

                        }

                        // With prefix "viagem" and attribute name "id" the key is "viagem.id"; an
                        // empty prefix yields just "id".
                        string key = string.IsNullOrEmpty(pAcumulativeKey) ? attrValue.Nome : pAcumulativeKey + "." + attrValue.Nome;

                        // Scalars are value types, strings and Nullable<T>. Null values also land
                        // here, so a null nested object is dropped by the value check below
                        // instead of recursed, which would throw on GetType.
                        if ( propertyType.IsValueType || 
                            propertyType.Equals(typeof(string)) || 
                            propertyType.Name.StartsWith("Nullable") ||
                            value == null)
                        {
                            // A field is emitted only when its value is non-null and either the
                            // property is read-only or the object's CampoFoiAlterado method,
                            // called with the lower-cased property name, returns true. Read-only
                            // properties skip that call through short-circuiting. A writable
                            // property on a type without that method makes InvokeMember throw.
                            if ((pPropertyInfo.CanWrite == false || (bool)pObj.GetType().InvokeMember("CampoFoiAlterado", BindingFlags.InvokeMethod, null, pObj, new object[] { pPropertyInfo.Name.ToLower() })) && value != null)
                            {
                                // Writes the raw value, before formatting, to the console for each
                                // emitted field.
                                Console.WriteLine(string.Format("{0} = {1}", key, value));
                                // Formatting runs before validation, so the validation regex sees
                                // the formatted text (e.g. "S" rather than "True").
                                value = FormataCampo(attrValue, value);

                                if (pValidate) ValidarCampoFormatado(attrValue, value, key);
                                
                                field.key = key;
                                field.value = value;
                                fields.Add(field);
                            }
                        }
                        else
                        {
                            // Complex values recurse with the composed key as the new prefix,
                            // building paths such as "viagem.motorista.nome".
                            fields.AddRange(GetFieldsTO(value, key, pValidate));
                        }
                    }
                }
            }
            return fields;
        }

        public static List<DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO> GetFieldsTO2(object pObj, bool pValidate, bool pIncluirTagViagem = true)
        {
            // Chooses the root prefix: "viagem" or empty. With an empty prefix, top-level keys are
            // bare attribute names.
            string tag = "";

            if (pIncluirTagViagem)
            {
                tag = "viagem";
            }
            else
            {
                tag = "";
            }
            return GetFieldsTO2(pObj, tag, pValidate);
        }

        /// <summary>
        /// Same walk as GetFieldsTO, with two differences: attribute names starting with "tag"
        /// ignore the accumulated prefix, and values are emitted as strings for the transactional
        /// fieldTO.
        /// </summary>
        public static List<DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO> GetFieldsTO2(object pObj, string pAcumulativeKey, bool pValidate)
        {
            List<DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO> fields = new List<DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO>();

            if (pObj.GetType().GetInterface("IList", true) != null)
            { // verifica se o objeto é uma ILIST

                IList objList;
                objList = (IList)pObj;

                for (int i = 0; i < objList.Count; i++)
                {
                    // Same 1-based replacement of a trailing "N", e.g. "viagem.veiculoN" gives
                    // "viagem.veiculo1" for the first item.
                    fields.AddRange(GetFieldsTO2(objList[i], Regex.Replace(pAcumulativeKey, "N$", Convert.ToInt32(i + 1).ToString()), pValidate));
                }

            }
            else if (pObj.GetType().GetInterface("IDictionary", true) != null)
            {

                foreach (DictionaryEntry item in (IDictionary)pObj)
                {
                    fields.AddRange(GetFieldsTO2(item, pAcumulativeKey, pValidate));
                }

            }
            else
            {

                foreach (PropertyInfo pPropertyInfo in pObj.GetType()
                            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                            .ToList())
                {

                    DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO field = new DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO();

                    var attr = pPropertyInfo.GetCustomAttributes(typeof(AtributoCampoPEF), true);

                    if (attr.Length > 0)
                    {
                        var attrValue = (AtributoCampoPEF)attr[0];
                        Type propertyType = pPropertyInfo.PropertyType;
                        object value = pPropertyInfo.GetValue(pObj, null);

                        if (pPropertyInfo.PropertyType.IsEnum == true)
                        {

                            value = (Int32)value;
                            propertyType = typeof(Int32);

                        }

                        // The name is padded to at least three characters so Substring cannot
                        // throw on short names like "id". Names beginning with "tag" (any case)
                        // drop the prefix: prefix "viagem" with "tag.numero" yields "tag.numero",
                        // while "id" yields "viagem.id". Children of such a property then build on
                        // the bare "tag..." key.
                        string key = string.IsNullOrEmpty(pAcumulativeKey) || attrValue.Nome.PadRight(3, ' ').Substring(0,3).ToLower() == "tag" ? attrValue.Nome : pAcumulativeKey + "." + attrValue.Nome;

                        // Same scalar test as GetFieldsTO: value types, strings, nullable types
                        // and null values are not recursed into.
                        if (propertyType.IsValueType ||
                            propertyType.Equals(typeof(string)) ||
                            propertyType.Name.StartsWith("Nullable") ||
                            value == null)
                        {
                            // Same emission rule: a non-null value, plus either a read-only
                            // property or a true result from CampoFoiAlterado for the lower-cased
                            // property name.
                            if ((pPropertyInfo.CanWrite == false || (bool)pObj.GetType().InvokeMember("CampoFoiAlterado", BindingFlags.InvokeMethod, null, pObj, new object[] { pPropertyInfo.Name.ToLower() })) && value != null)
                            {
                                Console.WriteLine(string.Format("{0} = {1}", key, value));
                                value = FormataCampo(attrValue, value);

                                if (pValidate) ValidarCampoFormatado(attrValue, value, key);

                                field.key = key;
                                // FormataCampo already returns a string, so this stores the
                                // formatted text.
                                field.value = value == null ? null : value.ToString();
                                fields.Add(field);
                            }
                        }
                        else
                        {
                            // Recursion keeps the prefix rule, so a nested "tag" name resets the
                            // path at any depth.
                            fields.AddRange(GetFieldsTO2(value, key, pValidate));
                        }
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Returns the value as a string after trying, in order, number, date, boolean, then length
        /// truncation; only the first matching branch applies. Numbers are never truncated. Dates
        /// without a Mascara keep the Convert.ToString text as it is.
        /// </summary>
        public static object FormataCampo(AtributoCampoPEF pAtributoCampoPef, object pValor)
        {
            string valor = Convert.ToString(pValor);
            DateTime valorDataTime;
            decimal valorDecimal;
            bool valorBoleano;

            // Digit strings with a leading zero, such as "0123", skip numeric formatting so the
            // zeros survive; "0.5" does not match the pattern, because a dot follows the zero, and
            // is treated as a number. Parsing uses the current culture.
            if (Regex.IsMatch(valor, "^0[0-9]+") == false && Decimal.TryParse(valor, out valorDecimal))
            {
                // Negative or zero Decimais means no fractional digits.
                int decimais = pAtributoCampoPef.Decimais > 0 ? pAtributoCampoPef.Decimais : 0;
                // Rounds away from zero and prints with the invariant culture, so the separator is
                // always ".". With Decimais 2, 12.5 gives "12.50"; with Decimais 0, the format is
                // "0." and 2.5 gives "3".
                valor = string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:0." + new string('0', decimais) + "}", Decimal.Round(valorDecimal, decimais, MidpointRounding.AwayFromZero));
            }
            else if (DateTime.TryParse(valor, out valorDataTime))
            {
                if (!string.IsNullOrEmpty(pAtributoCampoPef.Mascara))
                {
                    valor = valorDataTime.ToString(pAtributoCampoPef.Mascara);
                }
            }
            else if (Boolean.TryParse(valor, out valorBoleano))
            {
                // Convert.ToString of a bool gives "True"/"False", which parse here and become "S"
                // or "N".
                valor = valorBoleano ? "S" : "N";
            }
            else if (pAtributoCampoPef.Tamanho > 0 && valor.Length > pAtributoCampoPef.Tamanho)
            {
                // Only non-numeric, non-date, non-boolean text is cut to Tamanho; a Tamanho of 0
                // or less disables the cut.
                valor = valor.Substring(0, pAtributoCampoPef.Tamanho);
            }

            return valor;
        }

        public static void ValidarCampoFormatado(AtributoCampoPEF pAtributoCampoPef, object pValor, string pKey)
        {

            // No regex, or a null value, means no check.
            if (string.IsNullOrEmpty(pAtributoCampoPef.ValidadorRegex) == false && pValor != null)
            {
                // IsMatch succeeds on any substring match unless ValidadorRegex anchors itself
                // with ^ and $.
                if (Regex.IsMatch(pValor.ToString(), pAtributoCampoPef.ValidadorRegex) == false)
                {
                    throw new FormatException(string.Format("Valor \"{0}\" é inválido para o campo \"{1}\".", pValor, pKey));
                }
            }
        }

        /// <summary>
        /// The context enum's member name becomes the request context string; pIncluirTagViagem
        /// only affects the root prefix on the transactional path.
        /// </summary>
        public RetornoWSAdministradora TransmiteArquivoPEF(int pGrupo, int pEmpresa, object pDadosPreparados, Virtual.Types.PEF.GPSPamcary.Enums.Context pContext, bool pIncluirTagViagem = true)
        {
            return TransmiteArquivoWS(pGrupo, pEmpresa, pDadosPreparados, pContext, pIncluirTagViagem);
        }

        /// <summary>
        /// Passes no pIncluirTagViagem, so the default true applies and fields start at "viagem".
        /// </summary>
        public RetornoWSAdministradora TransmiteArquivoValePedagio(int pGrupo, int pEmpresa, object pDadosPreparados, Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context pContext)
        {
            return TransmiteArquivoWS(pGrupo, pEmpresa, pDadosPreparados, pContext);
        }


        /// <summary>
        /// The custom field "UsarWSPamcaryAntigo" chooses the client. The legacy branch builds
        /// FieldTO values and sends the certificate both as a TLS client certificate and as raw
        /// bytes in the request. The other branch hands everything to TransmiteArquivoWS2.
        /// </summary>
        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de Certificado e Web Service. Para acessar o novo Web Service da Pamcary, utilize o método \"TransmiteArquivoWS2\".")]
        private RetornoWSAdministradora TransmiteArquivoWS(int pGrupo, int pEmpresa, object pDadosPreparados, Enum pContext, bool pIncluirTagViagem = true)
        {

            //o parâmetro pGrupo e pEmpresa não estão sendo utilizados.
            if (Configuracao.GetCustomFieldValue<Boolean>("UsarWSPamcaryAntigo"))
            {
                if (LogProvider.LogAtual != null) LogProvider.LogAtual.AddMensagem("Iniciando Transmissão de PEF para Administradora PAMCARY: Web Service Antigo", TipoMensagemLog.INFO);
                // Loaded by serial from the configuration; its raw bytes go into the request body
                // below.
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
                RequestTO request = new RequestTO();

                request.certificate = null;
                request.context = GetContext(pContext);
                // Validation is on, so a field failing its regex throws before any network call is
                // made.
                request.fields = GetFieldsTO(pDadosPreparados, true).ToArray();
                request.certificate = cert.GetRawCertData();


                // The legacy URL comes from a custom configuration field, not from the URL lookup
                // used by the transactional path.
                var response = (new WSPamcardService
                {
                    Url = Configuracao.GetCustomFieldValue<string>("UrlWSPamcaryAntigo"),
                    ClientCertificates = { cert },
                    Proxy = Network.CreateWebProxy(Configuracao.Proxy)
                }).execute(request);


                // The response is parsed first; the serialized request and response are then
                // attached for storage.
                RetornoWSAdministradora retornoWS = GeraRetornoWSAdm(response);
                retornoWS.ArquivoEnvio = Serializacao.Serialize(request);
                retornoWS.ArquivoRetorno = Serializacao.Serialize(response);
                return retornoWS;
            }
            else
            {
                if (LogProvider.LogAtual != null) LogProvider.LogAtual.AddMensagem("Iniciando Transmissão de PEF para Administradora PAMCARY: Web Service Transacional", TipoMensagemLog.INFO);
                return TransmiteArquivoWS2(pGrupo, pEmpresa, pDadosPreparados, pContext, pIncluirTagViagem);
            }
        }

        /// <summary>
        /// Builds validated string fields, wraps the request in an execute call, and sends it to
        /// the transactional service. It returns the parsed result with both serialized messages
        /// attached.
        /// </summary>
        private RetornoWSAdministradora TransmiteArquivoWS2(int pGrupo, int pEmpresa, object pDadosPreparados, Enum pContext, bool pIncluirTagViagem = true)
        {


            DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.requestTO request = new DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.requestTO();
            request.context = GetContext(pContext);
            request.fields = GetFieldsTO2(pDadosPreparados, true, pIncluirTagViagem).ToArray();

            DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.WSTransacional WSPerPam = new DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.WSTransacional();
            // The URL depends on the emission environment from the configuration; the lookup
            // always passes Operacao.PEF, whatever context is sent.
            WSPerPam.Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection,Types.PEF.Enums.Adiministradora.GPS_PAMCARY, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.PEF);

            // Here the certificate is only attached to the TLS client; unlike the legacy request,
            // it is not placed in the body.
            WSPerPam.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));


            DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.execute cliente = new DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.execute();

            // The service call takes the request wrapped as arg0 of the execute message.
            cliente.arg0 = request;
            WSPerPam.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(Configuracao.Proxy);
            DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.executeResponse response = WSPerPam.execute(cliente);


            // Both stored files get these extra lines, so a saved exchange shows which certificate
            // serial and URL were used.
            string[] outrosDadosParaSalvarEmArquivo = new string[] { "Serial do Certificado: "+ Configuracao.SerialCertificadoDigital, "URL Web Service: " + WSPerPam.Url};

                RetornoWSAdministradora retornoWS = GeraRetornoWSAdm2(response);
                // The sent file holds the whole execute wrapper, not just the inner request.
                retornoWS.ArquivoEnvio = Serializacao.Serialize(cliente, outrosDadosParaSalvarEmArquivo);
                retornoWS.ArquivoRetorno = Serializacao.Serialize(response, outrosDadosParaSalvarEmArquivo);
                return retornoWS;
            
        }

        public static string GetContext(Enum pOperacao)
        {
            // Returns the enum member name as text; the remote service receives exactly that name
            // as its context.
            return pOperacao.ToString();
        }

        /// <summary>
        /// Creates exactly one MensagemRetorno and adds it before the loop, so the result always
        /// has one message that later fields fill in. Known keys map to result properties; other
        /// keys are ignored, except parcel descriptions.
        /// </summary>
        [Obsolete("Esse método será descontinuado, pois a pamcary está usando um novo tipo de certificado. Para processar o retorno do novo Web Service da Pamcary, utilize o método \"GeraRetornoWSAdm2\".")]
        public RetornoWSAdministradora GeraRetornoWSAdm(ResponseTO responseTo)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.GPS_PAMCARY);

            MensagemRetorno mensagem = new MensagemRetorno();
            retorno.Mensagens.Add(mensagem);

            foreach (FieldTO field in responseTo.fields.ToList())
            {
                switch (field.key)
                {
                    case "mensagem.codigo":
                        // The code is kept as the raw value; it is converted only at the end to
                        // decide the message type.
                        mensagem.CodigoErroAdministradora = field.value;
                        break;
                    case "mensagem.descricao":
                        mensagem.Descricao = field.value.ToString();
                        break;
                    case "viagem.antt.ciot.numero":
                        retorno.NumeroCIOT = field.value.ToString();
                        break;
                    case "viagem.antt.protocolo":
                        retorno.NumeroProtocolo = field.value.ToString();
                        break;
                    case "viagem.id":
                        retorno.IdViagemAdministradora = field.value.ToString();
                        break;
                    case "viagem.parcela.status.id":
                        retorno.StatusParcelaConsultada = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.status.id":
                        retorno.StatusPedagioConsultado = Convert.ToString(field.value);
                        break;
                    case "viagem.status":
                        retorno.StatusViagemConsultada = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.km":
                        retorno.PedagioKm = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.valor":
                        retorno.PedagioValor = Convert.ToString(field.value);
                        break;
                    case "viagem.rota.id":
                        retorno.RotaID = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.nome":
                        retorno.AnttNome = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.situacao":
                        retorno.AnttRntrcSituacao = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.validade":
                        retorno.AnttRntrcValidade = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.tipo":
                        retorno.AnttRntrcTipo = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.equiparado.tac":
                        retorno.AnttRntrcEquiparadoTac = Convert.ToString(field.value);
                        break;
                    case "viagem.parcela.pagamento.data":
                        retorno.DataPagamentoParcela = Convert.ToString(field.value);
                         break;
                    default:
                        // Keys like "mensagem.parcela1.descricao" are appended to the description.
                        // The result depends on order: a later "mensagem.descricao" key replaces
                        // everything gathered so far.
                        if (Regex.IsMatch(field.key, @"mensagem\.parcela\d+\.descricao"))
                        {
                            if (string.IsNullOrEmpty(mensagem.Descricao))
                            {
                                mensagem.Descricao = field.value.ToString();
                                // The first description is taken as is; continue moves straight to
                                // the next field.
                                continue;
                            }
                            // Later parcel descriptions are joined with CRLF, and repeated text is
                            // kept.
                            mensagem.Descricao = mensagem.Descricao + "\r\n" + field.value.ToString(); ;
                        }
                        break;
                }
            }
            // A missing code converts to 0 and counts as information; "0" gives INFORMACAO, "123"
            // gives ERRO. A non-numeric code makes Convert.ToInt32 throw FormatException.
            if (Convert.ToInt32(mensagem.CodigoErroAdministradora) == 0)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.INFORMACAO;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.ERRO;
            }
            return retorno;
        }


        /// <summary>
        /// Maps the transactional response like GeraRetornoWSAdm, and also reads payee fields and a
        /// counted list of tags. TagRetorno stays null unless "tag.qtde" is greater than zero.
        /// </summary>
        public RetornoWSAdministradora GeraRetornoWSAdm2(ExecuteResponse responseTo)
        {
            RetornoWSAdministradora retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.GPS_PAMCARY);

            MensagemRetorno mensagem = new MensagemRetorno();
            retorno.TagRetorno = null;
            retorno.Mensagens.Add(mensagem);

            foreach (DrateVio.Virtual.Services.WS.PEF.GPSPamcaryTransacional.fieldTO field in responseTo.@return)
            {
                switch (field.key)
                {
                    case "mensagem.codigo":
                        mensagem.CodigoErroAdministradora = field.value;
                        break;
                    case "mensagem.descricao":
                        mensagem.Descricao = field.value.ToString();
                        break;
                    case "viagem.antt.ciot.numero":
                        retorno.NumeroCIOT = field.value.ToString();
                        break;
                    case "viagem.antt.protocolo":
                        retorno.NumeroProtocolo = field.value.ToString();
                        break;
                    case "viagem.id":
                        retorno.IdViagemAdministradora = field.value.ToString();
                        break;
                    case "viagem.parcela.status.id":
                        retorno.StatusParcelaConsultada = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.status.id":
                        retorno.StatusPedagioConsultado = Convert.ToString(field.value);
                        break;
                    case "viagem.parcela.pagamento.data":
                        retorno.DataPagamentoParcela = Convert.ToString(field.value);
                        break;
                    case "viagem.status":
                        retorno.StatusViagemConsultada = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.km":
                        retorno.PedagioKm = Convert.ToString(field.value);
                        break;
                    case "viagem.pedagio.valor":
                        retorno.PedagioValor = Convert.ToString(field.value);
                        break;
                    case "viagem.rota.id":
                        retorno.RotaID = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.nome":
                        retorno.AnttNome = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.situacao":
                        retorno.AnttRntrcSituacao = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.validade":
                        retorno.AnttRntrcValidade = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.tipo":
                        retorno.AnttRntrcTipo = Convert.ToString(field.value);
                        break;
                    case "viagem.antt.rntrc.equiparado.tac":
                        retorno.AnttRntrcEquiparadoTac = Convert.ToString(field.value);
                        break;
                    case "tag.favorecido.nome":
                        retorno.FavorecidoNome = Convert.ToString(field.value);
                        break;
                    case "tag.favorecido.documento.numero":
                        retorno.FavorecidoDocumentoNumero = Convert.ToString(field.value);
                        break;
                    case "tag.qtde":
                        // The count drives lookups of "tag1." through "tag<n>." keys anywhere in
                        // the response, whatever order they arrive in.
                        Int32 tagRetornoQuantidade = Convert.ToInt32(field.value);
                        
                        if (tagRetornoQuantidade > 0)
                        {
                            // If "tag.qtde" appears more than once, each positive occurrence
                            // starts a fresh list and discards earlier tags.
                            retorno.TagRetorno = new List<Tag>();
                        }

                        for (int i = 1; i <= tagRetornoQuantidade; i++)
                        {
                            Tag tagRetorno = new Tag();
                            // Each of the six keys must exist for every index up to the count,
                            // because Find's result is dereferenced directly. Each lookup copies
                            // the response array and scans it linearly.
                            tagRetorno.AdesaoData = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.adesao.data", i.ToString())).value.ToString();
                            tagRetorno.AdesaoStatus = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.adesao.status", i.ToString())).value.ToString();
                            tagRetorno.TagNumero = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.numero", i.ToString())).value.ToString();
                            tagRetorno.TagPlaca = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.placa", i.ToString())).value.ToString();
                            tagRetorno.TagStatus = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.status", i.ToString())).value.ToString();
                            tagRetorno.ValepedagioIndicador = responseTo.@return.ToList().Find(x => x.key == string.Format("tag{0}.valepedagio.indicador", i.ToString())).value.ToString();

                            // Empty strings become null so that absent data is represented one way
                            // for every tag field.
                            if (string.IsNullOrEmpty(tagRetorno.AdesaoData))
                            {
                                tagRetorno.AdesaoData = null;
                            }
                            if (string.IsNullOrEmpty(tagRetorno.AdesaoStatus))
                            {
                                tagRetorno.AdesaoStatus = null;
                            }
                            if (string.IsNullOrEmpty(tagRetorno.TagNumero))
                            {
                                tagRetorno.TagNumero = null;
                            }
                            if (string.IsNullOrEmpty(tagRetorno.TagPlaca))
                            {
                                tagRetorno.TagPlaca = null;
                            }
                            if (string.IsNullOrEmpty(tagRetorno.TagStatus))
                            {
                                tagRetorno.TagStatus = null;
                            }
                            if (string.IsNullOrEmpty(tagRetorno.ValepedagioIndicador))
                            {
                                tagRetorno.ValepedagioIndicador = null;
                            }
                            retorno.TagRetorno.Add(tagRetorno);
                            
                        }

                        break;
                    default:
                        // Same parcel-description handling as GeraRetornoWSAdm, except for the
                        // duplicate check below.
                        if (Regex.IsMatch(field.key, @"mensagem\.parcela\d+\.descricao"))
                        {
                            if (string.IsNullOrEmpty(mensagem.Descricao))
                            {
                                mensagem.Descricao = field.value.ToString();
                                continue;
                            }
                            // The check is a substring test, so text already contained in the
                            // description is dropped: with "Saldo pago" present, a new "pago" is
                            // not appended.
                            if (!mensagem.Descricao.Contains( field.value.ToString())) {
                                mensagem.Descricao = mensagem.Descricao + "\r\n" + field.value.ToString();
                            }
                        }
                        break;
                }
            }
            // Same rule: a missing or zero code gives INFORMACAO, any other number gives ERRO, and
            // non-numeric text throws.
            if (Convert.ToInt32(mensagem.CodigoErroAdministradora) == 0)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.INFORMACAO;
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.ERRO;
            }
            return retorno;
        }



        /// <summary>
        /// Static variant that files the XML under the ValePedagio integration type, using the
        /// caller's connection.
        /// </summary>
        public static void SaveXmlValePedagio(PelvivioConnection pConexao, DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pConexao, Enums.TipoIntegracao.ValePedagio, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        /// <summary>
        /// Instance variant that uses the stored connection and always files under PEF.
        /// </summary>
        public void SaveXmlPEF(Virtual.Types.PEF.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pelvivioConnection, Enums.TipoIntegracao.PEF, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        public static void SaveXmlPEF(PelvivioConnection pConexao, Virtual.Types.PEF.GPSPamcary.Enums.Context pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            SaveXml(pConexao, Enums.TipoIntegracao.PEF, pContext, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        /// <summary>
        /// Files are grouped by partner and service: the service folder comes from the integration
        /// type name, and the partner service from the context enum name.
        /// </summary>
        static void SaveXml(PelvivioConnection pConexao, Enums.TipoIntegracao pTipoIntegracao, Enum pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            FileSystemHelper fhXml = new FileSystemHelper
            {
                DirectoryStyle = DirectoryStyle.DIR_PORPARCEIROSERVICO,
                ServiceName = pTipoIntegracao.ToString(),
                PartnerName = "GPSPamcary",
                PartnerServiceName = pContext.ToString()
            };
            // pComplementoNome is passed on to name the saved pair of request and response
            // documents.
            fhXml.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fhXml.Dispose();
        }
    }
}
