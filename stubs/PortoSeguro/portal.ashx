<%-- Stand-in for Porto Seguro's web portal (cargo insurance endorsement: login and the upload of the document file), which cannot be had here; the handler is App_Code/Portal.cs. --%>
<%@ WebHandler Language="C#" Class="DrateVio.Stubs.PortoSeguro.Portal" %>
