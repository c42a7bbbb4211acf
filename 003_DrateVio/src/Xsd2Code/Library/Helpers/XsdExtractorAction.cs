using System.ComponentModel;

namespace Xsd2Code.Library.Helpers
{
    /// <summary>
    /// List of possible actions of xsd extractor
    /// </summary>
    public enum XsdExtractorAction
    {
        /// <summary>
        /// Undefined stays first so that the default value means no action has been chosen.
        /// </summary>
        [DescriptionAttribute("Choose element to extract")]
        Undefined,

        [DescriptionAttribute("Find new element to extract")]
        FindElement,

        [DescriptionAttribute("Enter path to open")]
        LoadSchema
    }
}
