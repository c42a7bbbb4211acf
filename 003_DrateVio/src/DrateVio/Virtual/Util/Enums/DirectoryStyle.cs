/*
 * Eleven directory style values; None, declared first, is zero and so is the default.
 */
namespace DrateVio.Virtual.Util.Enums
{
    public enum DirectoryStyle { None, Service_Partner_Xml_PartnerService_InOut, Service_Partner_Xml_PartnerService_InOut_Year_Month_Day, Monthly, DIR_PORPARCEIROSERVICO, DrateVioPartner, YYYMMDD, Date, Padrao, ByServiceNamePeriodRequestXmlProperty, Reference }
}
