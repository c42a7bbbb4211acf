<%-- Stand-in for Apisul's SMP service ApisulIntegracaoOBJ (risk management), which cannot be had here; the service is App_Code/ApisulIntegracao.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.Apisul.ApisulIntegracaoOBJ" %>
