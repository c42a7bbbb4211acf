<%-- Stand-in for eFrete's ProprietariosService.asmx, which cannot be had here; the service is App_Code/ProprietariosService.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.EFrete.ProprietariosService" %>
