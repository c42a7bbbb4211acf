/*
 * Processing outcome with two values; Sucesso is zero, so an unset value reads as success.
 */
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using DrateVio.Virtual.Util.WebServiceHelper;
using AccessCore = DrateVio.Virtual.Util.Structs.WebRPT.ACCESSCORE.v3_8_1.Response;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    public enum Situacaoprocessamento { Sucesso, Erro };
}
