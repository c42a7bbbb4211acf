<%-- Stand-in for AT&M's Averba web service (cargo insurance endorsement), which cannot be had here; the service is App_Code/ATMWebSvr.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.ATM.ATMWebSvr" %>
