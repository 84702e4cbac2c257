// Stand-in for the Norvano VW runtime, which cannot be had here: the broker that calls the services.
namespace Norvano.VW.RT.Web.Data
{
    public interface IDataBroker
    {
    }
}
