/*
 * Three extractor actions, with Undefined as zero and so the default value.
 */
namespace DrateVio.Virtual.Util.Helpers
{
    public enum XsdExtractorAction
    {
        Undefined, FindElement, LoadSchema
    }
}
