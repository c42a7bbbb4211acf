<%-- Stand-in for the SEF/SC DIME validator, which cannot be had here; the service is App_Code/ValidadorDime.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.SefSc.ValidadorDime" %>
