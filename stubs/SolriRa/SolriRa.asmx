<%-- Stand-in for the system's own legacy risk service SolriRa.asmx (which sends to Opentech), whose logic this project does not have; the service is App_Code/SolriRa.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.SolriRa.SolriRa" %>
