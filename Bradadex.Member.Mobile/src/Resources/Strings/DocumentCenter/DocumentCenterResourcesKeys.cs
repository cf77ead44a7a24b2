/*
 * Holds four document center keys as public string constants, and each value is its identifier
 * spelled out exactly, such as "DocumentCenter_Title".
 */
namespace Bradadex.Member.Mobile.Resources.Strings.DocumentCenter
{
    public static class DocumentCenterResourcesKeys
    {
        public const string DocumentCenter_DependentDropdownMessage = "DocumentCenter_DependentDropdownMessage";
        public const string DocumentCenter_Description = "DocumentCenter_Description";
        public const string DocumentCenter_NoDocuments = "DocumentCenter_NoDocuments";
        public const string DocumentCenter_Title = "DocumentCenter_Title";
    }
}
