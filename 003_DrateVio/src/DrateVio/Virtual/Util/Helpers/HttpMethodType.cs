/*
 * Two HTTP verbs: POST is zero and so the default, GET is one.
 */
namespace DrateVio.Virtual.Util.Helpers
{
    public enum HttpVerb
    {
        POST, GET
    }
}
