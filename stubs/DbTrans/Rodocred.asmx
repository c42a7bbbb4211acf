<%-- Stand-in for Rodocred's web service (DbTrans), which cannot be had here; the service is App_Code/Rodocred.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.DbTrans.Rodocred" %>
