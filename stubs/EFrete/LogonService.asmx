<%-- Stand-in for eFrete's LogonService.asmx, which cannot be had here; the service is App_Code/LogonService.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.EFrete.LogonService" %>
