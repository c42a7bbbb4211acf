<%-- Stand-in for eFrete's MotoristasService.asmx, which cannot be had here; the service is App_Code/MotoristasService.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.EFrete.MotoristasService" %>
