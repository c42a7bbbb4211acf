<%-- Stand-in for eFrete's VeiculosService.asmx, which cannot be had here; the service is App_Code/VeiculosService.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.EFrete.VeiculosService" %>
