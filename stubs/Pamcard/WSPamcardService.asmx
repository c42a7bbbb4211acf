<%-- Stand-in for Pamcard's former web service WSPamcardService, which cannot be had here; the service is App_Code/PamcardServicos.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.Pamcard.WSPamcardService" %>
