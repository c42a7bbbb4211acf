<%-- Stand-in for eFrete's PefService.asmx, which cannot be had here; the service is App_Code/PefService.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.EFrete.PefService" %>
