<%-- Stand-in for InvoiCy's (Migrate) NFS-e reception service recepcao, which cannot be had here; the service is App_Code/Recepcao.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.InvoiCy.recepcao" %>
