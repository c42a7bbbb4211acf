<%-- Stand-in for Apisul's lookups ApisulConsultasOBJ (cities, vehicles), which cannot be had here; the service is App_Code/ApisulIntegracao.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.Apisul.ApisulConsultasOBJ" %>
