namespace Bradadex.Member.Mobile.Views;

public partial class DocumentCenterPage
{
    /// <summary>
    /// The documents list's row template (DocumentCenterPage.DocumentItemTemplate): each row is built by the page.
    /// </summary>
    private sealed class DocumentTemplate
    {
        public DocumentCenterPage root;

        public object LoadDataTemplate() => root.CreateDocumentItemView();
    }
}
