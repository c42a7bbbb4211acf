<%-- Stand-in for AngelLira's web service WSImport (risk management), which cannot be had here; the service is App_Code/WSImport.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.AngelLira.WSImport" %>
