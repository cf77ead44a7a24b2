namespace ZENMETO
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
