<%-- Stand-in for Apisul's SMP 2.0 WCF service (ISMP, basicHttpBinding), which cannot be had here; served as an asmx speaking the same SOAP 1.1, App_Code/SMP.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.Apisul.SMP" %>
