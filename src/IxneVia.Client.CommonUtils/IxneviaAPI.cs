/*
 * Declares data classes in two namespaces; only HashParams has members, three hash strings that
 * the helper tests pass to EmailHasher.GetHashesObject.
 */
namespace IxneVia.Client.CommonUtils.IxneviaAPI
{
    public class DxDiagQueryOptions
    {
    }

    public class DxDiagQueryResult
    {
    }
}

namespace IxneVia.Client.CommonUtils.IxneviaAPI.DTOs
{
    public class URLParams
    {
    }

    public class HashParams
    {
        public string SHA256 { get; set; }

        public string SHA1 { get; set; }

        public string MD5 { get; set; }
    }
}
