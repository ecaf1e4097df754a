/*
 * Declares a tag enumeration whose members carry explicit integers from 0 to 13.
 */
namespace DBImport.Classes
{
    public enum Product_Tag
    {
        KefToBusiness = 0,
        Business = 1,
        Business_Logist = 2,
        extra_Logist = 3,
        Logist = 4,
        Misthodosia = 5,
        Business_Misthodosia = 6,
        extra_Misthodosia = 7,
        New_Extra_Misthodosia = 8,
        Pylon_HRM = 9,
        Hyper_Action_Misthodosia = 10,
        Hyper_Action_Logist = 11,
        Extra_Tax_System = 12,
        DBImportExporter = 13
    }
}
