<%-- Stand-in for Pamcard's transactional web service WSTransacional, which cannot be had here; the service is App_Code/PamcardServicos.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.Pamcard.WSTransacional" %>
