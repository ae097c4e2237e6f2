/*
 * Connects XPO to a data store served by a web service at the given URL, without auto-creating
 * schema.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Web.Services;

namespace DalvoTia
{
    [WebServiceBinding(Namespace = "http://vendor.example/webservices/")]
    internal class AldatixWebDataStore : WebServiceDataStore
    {
        public AldatixWebDataStore(string url)
            : base(url, AutoCreateOption.None)
        {

        }
    }
}
