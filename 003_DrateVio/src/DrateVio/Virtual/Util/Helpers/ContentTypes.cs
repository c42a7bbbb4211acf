/*
 * Two content type choices: ApplicationXml is zero and so the default, ApplicationJson is one.
 */
namespace DrateVio.Virtual.Util.Helpers
{
    public enum ContentTypes
    {
        ApplicationXml, ApplicationJson
    }
}
