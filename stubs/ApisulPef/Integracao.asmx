<%-- Stand-in for Apisul's PEF integration service, which cannot be had here; the service is App_Code/Integracao.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.ApisulPef.Integracao" %>
