/*
 * Declares Newtonsoft.Json models for error and situation payloads with attribute-mapped keys,
 * plus a ToJson extension for Retorno that serialises with the shared Converter.Settings; reading
 * with those settings keeps date-like strings as strings.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrateVio.Virtual.Services.Averbacao.PortoSeguro
{
	public class Error
	{
		[JsonProperty("code")]
		public long Code { get; set; }

		[JsonProperty("msg")]
		public string Msg { get; set; }
	}

	public class Situacao
	{
		[JsonProperty("N")]
		public long N { get; set; }

		[JsonProperty("D")]
		public long D { get; set; }

		[JsonProperty("P")]
		public long P { get; set; }

		[JsonProperty("R")]
		public long R { get; set; }
	}

	public static class Serialize
	{
		public static string ToJson(this Retorno self)
		{
			return JsonConvert.SerializeObject(self, Converter.Settings);
		}

	}

	public class Converter
	{
		public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			DateParseHandling = DateParseHandling.None,
		};
	}
}
