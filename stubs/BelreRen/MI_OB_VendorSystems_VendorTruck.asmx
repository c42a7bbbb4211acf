<%-- Stand-in for the customer BelreRen's (TSKP) SAP PI interface MI_OB_VendorSystems_VendorTruck, which cannot be had here; the service is App_Code/VendorTruck.cs. --%>
<%@ WebService Language="C#" Class="DrateVio.Stubs.BelreRen.VendorTruckService" %>
